using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A new start of the game through the example's host, with what it prints kept.
    /// </summary>
    public abstract class Play
    {
        protected readonly List<string> Printed = new List<string>();
        protected readonly GameHost Host;

        protected Play()
        {
            Engine.Output = Printed.Add;
            Host = new GameHost();
        }

        protected void Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Host.Run(command);
            }
        }

        protected static GameObject Get(string name)
        {
            return GameHost.Find(name);
        }

        protected static bool Shown(string name)
        {
            return Get(name).activeInHierarchy;
        }

        protected bool Said(string line)
        {
            return Printed.Contains(line);
        }

        protected int Count(string line)
        {
            return Printed.Count(l => l == line);
        }
    }
}
