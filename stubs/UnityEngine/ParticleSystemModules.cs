// Engine stand-in: the particle system's main module, a view that writes through to its system.
namespace UnityEngine
{
    public enum ParticleSystemSimulationSpace { Local, World, Custom }

    public partial class ParticleSystem
    {
        public struct MainModule
        {
            readonly ParticleSystem m_System;
            internal MainModule(ParticleSystem system) { m_System = system; }
            public ParticleSystemSimulationSpace simulationSpace { get { return m_System.m_SimulationSpace; } set { m_System.m_SimulationSpace = value; } }
            public Transform customSimulationSpace { get { return m_System.m_CustomSimulationSpace; } set { m_System.m_CustomSimulationSpace = value; } }
        }
    }
}
