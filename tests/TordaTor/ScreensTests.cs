using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Tests.TordaTor
{
    [Collection("UI")]
    public class ScreensTests
    {
        /// <summary>
        /// Every form and panel of the program builds its controls from its resources. Screens are
        /// built the way their constructors start, without the controllers those go on to create:
        /// the constructor of the first base class outside the program, then each InitializeComponent.
        /// </summary>
        [Fact]
        public void EveryScreenOpensWithItsResources()
        {
            List<string> failed = new List<string>();
            InstallationsHost.Run(delegate
            {
                foreach (Type t in typeof(global::TordaTor.MainForm).Assembly.GetTypes())
                {
                    if (t.IsAbstract || !typeof(ContainerControl).IsAssignableFrom(t))
                        continue;
                    try
                    {
                        Build(t).PerformLayout();
                    }
                    catch (Exception e)
                    {
                        failed.Add(t.FullName + ": " + (e.InnerException ?? e));
                    }
                }
            });
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }

        private static Control Build(Type t)
        {
            object o = FormatterServices.GetUninitializedObject(t);
            List<Type> chain = new List<Type>();
            Type b = t;
            for (; b.Assembly == t.Assembly; b = b.BaseType)
                chain.Insert(0, b);
            b.GetConstructor(Type.EmptyTypes).Invoke(o, null);
            foreach (Type ct in chain)
            {
                MethodInfo init = ct.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (init != null)
                    init.Invoke(o, null);
            }
            return (Control)o;
        }
    }
}
