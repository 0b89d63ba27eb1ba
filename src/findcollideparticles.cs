/*
 * After each frame's updates, particles whose energy exceeds burstEnergy are tinted, optionally
 * spawn explosionObject at their position, and are dropped; the rest are written back to the
 * emitter in their original order.
 */
using System;

[Serializable]
public class findcollideparticles : UnityEngine.MonoBehaviour
{
    public float burstEnergy;
    public UnityEngine.Transform explosionObject;

    public findcollideparticles()
    {
        burstEnergy = 10f;
    }

    public virtual void LateUpdate()
    {
        UnityEngine.Particle[] particles = particleEmitter.particles;
        int[] keptIndices = new int[particles.Length];
        int keptCount = 0;
        for (int index = 0; index < particleEmitter.particleCount; index++) {
            // With burstEnergy 10, energy 10 is kept and 10.5 bursts.
            if (particles[index].energy <= burstEnergy) {
                keptIndices[keptCount++] = index;
            } else {
                particles[index].color = UnityEngine.Color.yellow;
                if (explosionObject)
                    UnityEngine.Object.Instantiate(explosionObject, particles[index].position, UnityEngine.Quaternion.identity);
            }
        }
        // Only the first keptCount entries of keptIndices are filled, so the copy stops there.
        UnityEngine.Particle[] keptParticles = new UnityEngine.Particle[keptCount];
        for (int x = 0; x < keptCount; x++) {
            keptParticles[x] = particles[keptIndices[x]];
        }
        particleEmitter.particles = keptParticles;
    }

    public virtual void Main()
    {
    }
}
