/// <summary>
/// Main sets QualitySettings.currentLevel to Simple when iPhoneSettings.generation is one of five
/// listed device generations; any other device keeps its current quality level.
/// </summary>
[System.Serializable]
public class iphone4S : UnityEngine.MonoBehaviour
{
    public iphone4S()
    {
    }

    public virtual void Main()
    {
        // The five checks are independent ifs, but the generation holds one value, so at most one
        // assignment runs and their order does not matter.
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPodTouch5Gen)
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone4)
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone4S)
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPadMini1Gen)
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPad2Gen)
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
    }
}
