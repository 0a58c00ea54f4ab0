using System;
using System.Collections.Generic;
using System.Reflection;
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

        protected Play(string prefsFile = null)
        {
            RestartStatics();
            Engine.Output = Printed.Add;
            Host = new GameHost(prefsFile);
        }

        /// <summary>
        /// The game's static fields as a new process has them.
        /// </summary>
        static void RestartStatics()
        {
            foreach (Type type in typeof(GameManager).Assembly.GetTypes())
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!field.IsLiteral && !field.IsInitOnly)
                    {
                        field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                    }
                }
                type.TypeInitializer?.Invoke(null, null);
            }
        }

        /// <summary>
        /// From the menu through the Selection screen into the Salon, with the character and level.
        /// </summary>
        protected void ToSalon(int character = 1, int level = 1)
        {
            Do("click Play", "click Character" + character, "click Level" + level);
            Assert.Equal("Salon", Engine.ActiveScene);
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
