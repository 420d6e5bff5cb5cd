using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common
{
    /// <summary>
    /// IComponent iteration related extensions
    /// </summary>
    public static class ComponentQueryable
    {
        /// <summary>
        /// Execute the specified action on each recursive level of the given document.
        /// </summary>
        /// <typeparam name="TComposit">The type of the root documents.</typeparam>
        /// <param name="components">The roots of the structure to recursively iterate.</param>
        /// <param name="action">The action to execute on each iteration.</param>
        public static void RecursiveForEach<TComposit>(this IEnumerable<TComposit> components, Action<TComposit> action) where TComposit : IComponent<TComposit>
        {
            components.RecursiveForEach((component, level) => action(component));
        }

        /// <summary>
        /// Recursively execute the specified action on each level of the given structure.
        /// </summary>
        /// <typeparam name="TComposit">The type of the root documents.</typeparam>
        /// <param name="components">The roots of the structure to recursively iterate.</param>
        /// <param name="action">The action to execute on each iteration, with optional iteration level as parameter.</param>
        public static void RecursiveForEach<TComposit>(this IEnumerable<TComposit> components, Action<TComposit, int> action) where TComposit : IComponent<TComposit>
        {
            components.RecursiveForEach(iteration => action(iteration.Item, iteration.Level));
        }

        /// <summary>
        /// Recursively execute the specified action on each level of the given structure.
        /// </summary>
        /// <typeparam name="TComposit">The type of the root documents.</typeparam>
        /// <param name="components">The roots of the structure to recursively iterate.</param>
        /// <param name="action">The action to execute on each iteration.</param>
        public static void RecursiveForEach<TComposit>(this IEnumerable<TComposit> components, Action<RecursiveIteration<TComposit>> action) where TComposit : IComponent<TComposit>
        {
            components.RecursiveForEach(action, 0);
        }
        private static void RecursiveForEach<TComposit>(this IEnumerable<TComposit> components, Action<RecursiveIteration<TComposit>> action, int level) where TComposit : IComponent<TComposit>
        {
            // Only the top list is checked here; a null Children list is skipped further down, not
            // treated as an error.
            if (components == null) throw new ArgumentNullException("components");

            components.ForEach(iteration =>
            {
                // The cast assumes ForEach always hands over a List; any other collection type
                // makes it throw InvalidCastException.
                var allItems = (List<TComposit>)iteration.AllItems;
                var recursiveIteration = new RecursiveIteration<TComposit>(allItems, iteration, level);
                // The action runs on the parent before its children, so setting BreakRecursion or
                // Break here still skips the whole subtree.
                action(recursiveIteration);
                iteration.Break = recursiveIteration.Break;

                // Do a depth-first traversal of the tree.
                if (!iteration.Break && !recursiveIteration.BreakRecursion && iteration.Item.Children != null)
                    iteration.Item.Children.RecursiveForEach(childIteration =>
                    {
                        // Child iterations reach the caller's action directly, so every depth sees
                        // the same delegate with its own Level.
                        action(childIteration);
                        // Copying the child's Break onto the parent iteration stops the parent's
                        // siblings too, so a break at any depth ends the whole walk.
                        iteration.Break |= childIteration.Break;
                    }, level + 1);
            });
        }

    }

    public class RecursiveIteration<TComposit> : Iteration<TComposit> where TComposit : IComponent<TComposit>
    {
        internal RecursiveIteration(List<TComposit> components, Iteration<TComposit> iteration, int level)
            : base(components, iteration.PreviousItem, iteration.Item, iteration.Index, iteration.Count, iteration.NextItem)
        {
            // Roots are level 0 and each step down adds one, so a grandchild of a root reports 2.
            this.Level = level;
        }

        public int Level { get; private set; }
        /// <summary>
        /// Skips only this item's children; unlike Break, the walk carries on with the next
        /// sibling.
        /// </summary>
        public bool BreakRecursion { get; set; }
    }
}
