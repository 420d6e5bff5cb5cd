/*
 * Builds a kernel from BackendModule and checks that every concrete type in the assembly that
 * declares ICqrsCommand has a bound handler for each command and query it defines. If any are
 * missing, the test fails and lists the names of those types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.Backend.Interface;
using Xunit;

namespace Backend.Tests
{
    public class HandlerRegistrationTests
    {
        /// <summary>
        /// Gives the handler contracts a type needs. A command needs ICommandHandler&lt;T&gt;. Each
        /// ICqrsQuery&lt;TResult&gt; it implements needs one IQueryExecutor&lt;T, TResult&gt;. A
        /// type that is both yields both contracts.
        /// </summary>
        private static IEnumerable<Type> HandlerInterfaces(Type type)
        {
            if (typeof(ICqrsCommand).IsAssignableFrom(type))
            {
                yield return typeof(ICommandHandler<>).MakeGenericType(type);
            }

            foreach (Type query in type.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICqrsQuery<>)))
            {
                yield return typeof(IQueryExecutor<,>).MakeGenericType(type, query.GetGenericArguments()[0]);
            }
        }

        [Fact]
        public void EveryQueryAndCommandOfTheApiHasItsHandlerRegistered()
        {
            using (var backend = new BackendKernel())
            {
                var missing = typeof(ICqrsCommand).Assembly.GetTypes()
                    .Where(t => t.IsClass && !t.IsAbstract)
                    .SelectMany(HandlerInterfaces)
                    .Where(handler => !backend.Kernel.GetBindings(handler).Any())
                    .Select(handler => handler.GetGenericArguments()[0].Name);

                Assert.Empty(missing);
            }
        }
    }
}
