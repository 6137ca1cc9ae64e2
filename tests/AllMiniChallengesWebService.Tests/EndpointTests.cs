/*
 * Runs the web service in an in-memory test host and checks each Sandbox and WeatherForecast
 * endpoint, plus the generated Swagger document, over real HTTP requests. Sandbox POST tests go
 * through Send, which prefixes the route and fails on any non-success status. Post then reads the
 * body as raw text, and Lookup reads it as a MiniCh8Model. The student directory test compares the
 * HTTP results against a SandboxController created directly in the test.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using AllMiniChallengesWebService.Controllers;
using AllMiniChallengesWebService.Models;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace AllMiniChallengesWebService.Tests
{
    /// <summary>
    /// Calls every endpoint over HTTP through the program's own host builder and Startup.
    /// </summary>
    public class EndpointTests : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>
        /// Created from the shared factory for each test instance, so all tests hit the same
        /// in-memory server.
        /// </summary>
        private readonly HttpClient client;

        public EndpointTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        /// <summary>
        /// Serializes body as JSON and POSTs it to "/Sandbox/" + route. EnsureSuccessStatusCode
        /// throws on any non-2xx status, so a failing endpoint fails the test here rather than at a
        /// confusing later assertion.
        /// </summary>
        private async Task<HttpContent> Send(string route, object body)
        {
            var response = await client.PostAsJsonAsync("/Sandbox/" + route, body);
            response.EnsureSuccessStatusCode();
            return response.Content;
        }

        /// <summary>
        /// Returns the body unparsed. The tests compare it to unquoted sentences, so these
        /// endpoints must answer with plain text, not a JSON string.
        /// </summary>
        private async Task<string> Post(string route, object body) =>
            await (await Send(route, body)).ReadAsStringAsync();

        /// <summary>
        /// Used by the student lookups, which answer with a JSON object shaped like MiniCh8Model.
        /// </summary>
        private async Task<MiniCh8Model> Lookup(string route, object body) =>
            await (await Send(route, body)).ReadFromJsonAsync<MiniCh8Model>();

        [Fact]
        public async Task MiniCh1GreetsUser()
        {
            Assert.Equal("Hello Ada", await Post("miniCh1", new { userName = "Ada" }));
        }

        [Fact]
        public async Task MiniCh2AddsNumbers()
        {
            Assert.Equal("The sum of 2 and 40 is 42.", await Post("miniCh2", new { x = 2, y = 40 }));
        }

        [Fact]
        public async Task MiniCh3TellsWakeTime()
        {
            Assert.Equal("Hi Ada, you woke up at 6:30 AM.",
                await Post("miniCh3", new { name = "Ada", time = "6:30", AMorPM = "AM" }));
        }

        [Fact]
        public async Task MiniCh4ComparesNumbers()
        {
            // Covers all three branches. Each answer states the comparison from x's side, then
            // from y's side.
            Assert.Equal("3 is equal to 3. 3 is equal to 3.", await Post("miniCh4", new { x = 3, y = 3 }));
            Assert.Equal("5 is greater than 3. 3 is less than 5.", await Post("miniCh4", new { x = 5, y = 3 }));
            Assert.Equal("1 is less than 3. 3 is greater than 1.", await Post("miniCh4", new { x = 1, y = 3 }));
        }

        [Fact]
        public async Task MiniCh5PlacesEveryWord()
        {
            // Each placeholder value names the slot it should land in, so the exact-match
            // assertion below proves every word went to its own position.
            var story = await Post("miniCh5", new
            {
                ProperName1 = "W1", Adjective2 = "W2", FamousPerson3 = "W3", Noun4 = "W4", Number5 = "W5",
                Adjective6 = "W6", Plant7 = "W7", Place8 = "W8", Adverb9 = "W9", ProperName10 = "W10"
            });
            Assert.Equal("Welcome to the University of W1. Our W2 campus was founded by W3 and built in 1806. " +
                "We begin at our W4 building. This building houses W5 classrooms. To your left, the W6 dormitory " +
                "is visible just beyond the W7. Our students come from all over the W8 because we W9 accept anyone " +
                "who applies. The tour ends here at W10 hall which houses the Admissions Office, thank you for " +
                "your time, and have a great rest of your day!!", story);
        }

        [Fact]
        public async Task MiniCh6TellsEvenOrOdd()
        {
            Assert.Equal("The number 4 is even!", await Post("miniCh6", new { num1 = 4 }));
            // A negative odd input must still be reported as odd.
            Assert.Equal("The number -3 is odd!", await Post("miniCh6", new { num1 = -3 }));
        }

        [Fact]
        public async Task MiniCh7ReversesDigits()
        {
            Assert.Equal("Original 123, Reversed: 321", await Post("miniCh7", new { number = 123 }));
            // For -120 the sign stays in front and the trailing zero becomes a leading zero, so
            // the digits are reversed as text.
            Assert.Equal("Original: -120, Reversed: -021", await Post("miniCh7", new { number = -120 }));
        }

        [Fact]
        public async Task StudentDirectoryListsAndFinds()
        {
            // A controller built directly exposes the same directory the endpoint serves, so the
            // test can compare against it without copying the data.
            var directory = new SandboxController().studentDirectory;
            var all = await client.GetFromJsonAsync<MiniCh8Model[]>("/Sandbox/getAllStudents");
            Assert.Equal(13, all.Length);
            // Compares the two email sequences in order, so the endpoint must return the directory
            // unsorted and complete.
            Assert.Equal(directory.Select(s => s.email), all.Select(s => s.email));

            var random = await client.GetFromJsonAsync<MiniCh8Model>("/Sandbox/getRandomStudent");
            // A random pick can't be predicted, so the test only requires it to match some
            // directory entry on both name and email.
            Assert.Contains(directory, s => s.name == random.name && s.email == random.email);

            Assert.Equal("klao@students.example", (await Lookup("getStudentByName", new { name = "Kim Lao" })).email);
            Assert.Equal("Sam Ortley", (await Lookup("getStudentByEmail", new { email = "S.Ortley@students.example" })).name);
            Assert.Equal("Elias Brandt", (await Lookup("getStudentBySlackName", new { slackName = "EB" })).name);
            Assert.Equal("Ivy Marlow", (await Lookup("getStudentByHobbies", new { hobbies = "Baking and Crossword Puzzles" })).name);

            // Same address as above but lower-cased. The expected miss shows email matching is
            // case-sensitive, and a miss fills every field with "Not Found" instead of returning
            // null or an error.
            var missing = await Lookup("getStudentByEmail", new { email = "s.ortley@students.example" });
            Assert.All(new[] { missing.name, missing.email, missing.slackName, missing.hobbies },
                field => Assert.Equal("Not Found", field));
        }

        [Fact]
        public async Task MiniCh9PicksFromTheTypesList()
        {
            var burgers = new[] { "In-N-Out", "The Habit", "Five Guys", "Burger King", "McDonalds", "Jack In The Box",
                "Carl's Jr.", "Squeeze burger", "Moo Moo's Burger Barn", "Nation's Giant Hamburgers" };
            var pizzas = new[] { "Eddie's Pizza", "Dominoe's Pizza", "Little Caesars", "Pizza Hut", "Mountain Mike's Pizza",
                "Round Table Pizza", "Papa Murphy's Pizza", "Blaze Pizza", "Michael's New York Style Pizza", "Pizza Guys" };
            var mexican = new[] { "La Super Estrella", "Mi Ranchito", "La Mayita", "Pollo Loco", "Tepa Taqueria", "Carolina's Grill",
                "Don Rafa's Taco Shop", "El Grullense Taco Truck", "La Doña - Taquería & Birriería", "Las Casuelas" };
            // "Mexican" is sent capitalized exactly as the endpoint expects it.
            foreach (var (type, list) in new[] { ("burger", burgers), ("pizza", pizzas), ("Mexican", mexican) })
            {
                var output = await Post("miniCh9", new { restaurantType = type });
                Assert.Contains(output, list.Select(name => "The random restaurant chosen is " + name + "."));
            }
            // An unrecognized type yields an empty body, not an error status.
            Assert.Equal("", await Post("miniCh9", new { restaurantType = "sushi" }));
        }

        [Fact]
        public async Task WeatherForecastGivesFiveDays()
        {
            var json = await client.GetStringAsync("/WeatherForecast");
            var forecasts = JsonDocument.Parse(json).RootElement.EnumerateArray().ToArray();
            Assert.Equal(5, forecasts.Length);
            // Matches the service's conversion, which truncates toward zero. For example, 10 °C
            // gives 10 / 0.5556 ≈ 17.998, truncated to 17, so the expected value is 49.
            Assert.All(forecasts, f => Assert.Equal(32 + (int)(f.GetProperty("temperatureC").GetInt32() / 0.5556),
                f.GetProperty("temperatureF").GetInt32()));
        }

        [Fact]
        public async Task SwaggerServedInDevelopment()
        {
            // WebApplicationFactory runs the host in the Development environment by default, which
            // is what makes this document available.
            var json = await client.GetStringAsync("/swagger/v1/swagger.json");
            var paths = JsonDocument.Parse(json).RootElement.GetProperty("paths");
            Assert.True(paths.TryGetProperty("/Sandbox/miniCh1", out _));
            Assert.True(paths.TryGetProperty("/Sandbox/getStudentByHobbies", out _));
            // Beyond the JSON document, the UI page itself must load with status 200.
            var ui = await client.GetAsync("/swagger/index.html");
            Assert.Equal(System.Net.HttpStatusCode.OK, ui.StatusCode);
        }
    }
}
