using System;
using System.IO;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Backend;
using Ninject;
using Xunit;

// Ninject loads its extensions through a temporary AppDomain per kernel, which Mono does not
// create safely from parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// A kernel made from BackendModule over a temporary storage path, removed on dispose.
    /// </summary>
    public sealed class BackendKernel : IDisposable
    {
        public string StoragePath { get; }
        public IKernel Kernel { get; }
        public IQueryGateway Queries => Kernel.Get<IQueryGateway>();
        public ICommandGateway Commands => Kernel.Get<ICommandGateway>();

        public BackendKernel(string storagePath = null)
        {
            StoragePath = storagePath ?? NewStoragePath();
            Kernel = new StandardKernel(new BackendModule(StoragePath));
        }

        public static string NewStoragePath()
            => Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Kernel.Dispose();
            if (Directory.Exists(StoragePath))
            {
                Directory.Delete(StoragePath, true);
            }
        }
    }
}
