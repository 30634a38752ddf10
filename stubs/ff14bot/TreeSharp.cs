/*
 * Stand-in for the host's behaviour trees (TreeSharp) and coroutines (Buddy.Coroutines), which are not to be had
 * here: a tick runs a tree to its end and says whether it succeeded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ff14bot;

namespace TreeSharp
{
    public abstract class Composite
    {
        public abstract bool Tick(object context);
    }

    /// <summary>Succeeds with the first child that succeeds.</summary>
    public class PrioritySelector : Composite
    {
        private readonly Composite[] children;
        public PrioritySelector(params Composite[] children) { this.children = children; }
        public override bool Tick(object context) => children.Any(child => child.Tick(context));
    }

    public class Decorator : Composite
    {
        private readonly Func<object, bool> condition;
        private readonly Composite child;
        public Decorator(Composite child) : this(context => true, child) { }
        public Decorator(Func<object, bool> condition, Composite child) { this.condition = condition; this.child = child; }
        public override bool Tick(object context) => condition(context) && child.Tick(context);
    }

    /// <summary>Runs the coroutine to its end; succeeds when it returned true.</summary>
    public class ActionRunCoroutine : Composite
    {
        private readonly Func<object, Task<bool>> coroutine;
        public ActionRunCoroutine(Func<object, Task<bool>> coroutine) { this.coroutine = coroutine; }
        public override bool Tick(object context) => coroutine(context).GetAwaiter().GetResult();
    }
}

namespace Buddy.Coroutines
{
    public static class Coroutine
    {
        /// <summary>Checks the condition every 100 ms of game time until it holds or the timeout has passed.</summary>
        public static Task<bool> Wait(int timeout, Func<bool> condition)
        {
            for (var waited = 0; !condition(); waited += 100)
            {
                if (waited >= timeout)
                    return Task.FromResult(false);
                Core.GameTime += TimeSpan.FromMilliseconds(100);
            }
            return Task.FromResult(true);
        }
    }
}
