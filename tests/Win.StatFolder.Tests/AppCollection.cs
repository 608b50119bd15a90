using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Win.StatFolder.Tests
{
    /// <summary>
    /// One running program for all tests, which then never run at once: the language, the scan
    /// state and the settings file are shared.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<WebApplicationFactory<Program>>
    {
    }
}
