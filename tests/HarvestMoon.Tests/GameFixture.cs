using System;
using System.Reflection;
using Harvest_Moon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HarvestMoon.Tests
{
    /// <summary>
    /// One real Main, started and run for one frame, shared by all tests.
    /// </summary>
    public class GameFixture : IDisposable
    {
        /// <summary>
        /// Built once for the whole Game collection, and one frame lets the game start so
        /// components and content exist before any test.
        /// </summary>
        public Main Game { get; } = new Main();

        public GameFixture()
        {
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            Game.Dispose();
        }

        /// <summary>
        /// reads a private field of the game's own classes
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a renamed field fails here with a
            // NullReferenceException rather than an assertion.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    /// <summary>
    /// Every class tagged Game shares this one fixture and, with parallelization off, runs one
    /// after another.
    /// </summary>
    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
