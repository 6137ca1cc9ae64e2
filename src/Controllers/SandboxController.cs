/*
 * Serves small HTTP endpoints under the /Sandbox route. Each reads a JSON body bound to a model,
 * or no body for the GET routes, and returns either a formatted string or student directory
 * records. The string endpoints build their reply only from the request fields. The student
 * endpoints read an in-memory list that is built fresh with each controller instance. The random
 * endpoints create a new Random for each call and draw an index whose upper bound is exclusive, so
 * it always falls inside the list or array being indexed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using AllMiniChallengesWebService.Models;

namespace AllMiniChallengesWebService.Controllers
{
    /// <summary>
    /// [Route("[controller]")] takes the class name minus "Controller", so every endpoint here sits
    /// under /Sandbox, for example /Sandbox/miniCh1. [ApiController] binds each complex parameter
    /// from the request body.
    /// </summary>
    [ApiController]
    [Route("[controller]")]
    public class SandboxController : ControllerBase
    {
        /// <summary>
        /// Only miniChallenge4 writes this instance field. OddOrEven and MiniChallenge7 declare
        /// locals of the same name that shadow it.
        /// </summary>
        string results = "";

        // MiniChallenge1
        [HttpPost]
        [Route("miniCh1")]
        public string MiniCh1(MiniCh1Model item)
        {
            // A null userName concatenates as an empty string, so a body without the field yields
            // "Hello ".
            return "Hello " + item.userName;
        }

        // MiniChallenge2
        [HttpPost]
        [Route("miniCh2")]
        public string MiniChallenge2(MiniCh2Model item)
        {
            // In C#'s default unchecked context, a sum past int.MaxValue wraps around to a
            // negative number instead of throwing.
            return string.Format("The sum of {0} and {1} is {2}.", item.x, item.y, item.x + item.y);
        }

        // MiniChallenge3
        [HttpPost]
        [Route("miniCh3")]
        public string miniChallenge3(MiniCh3Model item)
        {
            // The time and AMorPM strings are inserted exactly as sent, so time "7:30" with AMorPM
            // "AM" gives "...you woke up at 7:30 AM."
            return "Hi " + item.name + ", you woke up at " + item.time + " " + item.AMorPM + ".";
        }

        // MiniChallenge4
        [HttpPost]
        [Route("miniCh4")]
        public string miniChallenge4(MiniCh4Model item)
        {
            // For integers the three comparisons cover every case, so results is always set. For
            // example, x=3 and y=5 gives "3 is less than 5. 5 is greater than 3."
            if (item.x == item.y)
            {
                results = string.Format("{0} is equal to {1}. {2} is equal to {3}.", item.x, item.y, item.y, item.x);
            }
            else if (item.x > item.y)
            {
                results = string.Format("{0} is greater than {1}. {2} is less than {3}.", item.x, item.y, item.y, item.x);
            }
            else if (item.x < item.y)
            {
                results = string.Format("{0} is less than {1}. {2} is greater than {3}.", item.x, item.y, item.y, item.x);
            }
            return results;
        }

        // MiniChallenge5
        [HttpPost]
        [Route("miniCh5")]
        public string MiniChallenge5(MiniCh5Model item)
        {
            // Fills a fixed template with the ten model fields in numeric order. Any missing field
            // appears as an empty gap.
            return "Welcome to the University of " + item.ProperName1 + ". Our " + item.Adjective2 + " campus was founded by " + item.FamousPerson3 + " and built in 1806. We begin at our " + item.Noun4 + 
                " building. This building houses " + item.Number5 + " classrooms. To your left, the " + item.Adjective6 + " dormitory is visible just beyond the " + item.Plant7 +
                ". Our students come from all over the " + item.Place8 + " because we " + item.Adverb9 + " accept anyone who applies. The tour ends here at " + item.ProperName10 + " hall which houses the Admissions " +
                "Office, thank you for your time, and have a great rest of your day!!";
        }

        // MiniChallenge6
        [HttpPost]
        [Route("miniCh6")]
        public string OddOrEven(MiniCh6Model item)
        {
            string results = "";
            // In C#, a negative odd number gives a remainder of -1, not 1. For example, -3 % 2 is
            // -1, which fails the even test and reaches the odd branch because that branch tests
            // != 0.
            if (item.num1 % 2 == 0)
            {
                results = string.Format("The number {0} is even!", item.num1);
            }
            else if (item.num1 % 2 != 0)
            {
                results = string.Format("The number {0} is odd!", item.num1);
            }
            return results;
        }

        // MiniChallenge7
        [HttpPost]
        [Route("miniCh7")]
        public string MiniChallenge7(MiniCh7Model item)
        {
            string results = "";
            string reversedText = "";
            string minus = "";
            string final = "";

            // Reverses the decimal text character by character. For example, 120 becomes "021",
            // and the leading zero is kept because the result stays a string.
            string numberText = item.number.ToString();
            for (int i = numberText.Length - 1; i >= 0; i--)
            {
                reversedText += numberText.Substring(i, 1);
            }
            // A negative number reverses with its sign at the end. For example, -123 gives "321-",
            // so the sign has to be moved back to the front.
            if (reversedText.Contains("-"))
            {
                // Remove(0, Length - 1) keeps only the last character, which is "-".
                minus = reversedText.Remove(0, reversedText.Length - 1);
                // Drops that trailing "-", leaving "321", and the output then joins them as
                // "-321".
                final = reversedText.Remove(reversedText.Length - 1, 1);
                results = string.Format("Original: {0}, Reversed: {1}", item.number, minus + final);
            }
            else
            {
                results = string.Format("Original {0}, Reversed: {1}", item.number, reversedText);
            }
            return results;
        }

        // MiniChallenge8
        // Initialized on every request because the controller is per request; a change to
        // this list by any endpoint would not survive into the next call.
        public List<MiniCh8Model> studentDirectory = new List<MiniCh8Model>
        {
            new MiniCh8Model
            {
                name = "Alex Rowan",
                email = "arowan@students.example",
                slackName = "Alex Rowan",
                hobbies = "Programming, Reading, Hanging Out With Family and Friends"
            },
            new MiniCh8Model
            {
                name = "Jordan Pike",
                email = "jpike@students.example",
                slackName = "Jordan Pike",
                hobbies = "Video Games and Baseball"
            },
            new MiniCh8Model
            {
                name = "Kim Lao",
                email = "klao@students.example",
                slackName = "Kim Lao",
                hobbies = "Video games, and Tennis"
            },
            new MiniCh8Model
            {
                name = "Sam Ortley",
                email = "S.Ortley@students.example",
                slackName = "Sam Ortley",
                hobbies = "Basketball and Listening to Music"
            },
            new MiniCh8Model
            {
                name = "Noor Faisal",
                email = "nfaisal@students.example",
                slackName = "Noor Faisal",
                hobbies = "Quilting and Camping"
            },
            new MiniCh8Model
            {
                name = "Blake Verity",
                email = "bverity@students.example",
                slackName = "Blake Verity",
                hobbies = "Sports and Listening to Music"
            },
            new MiniCh8Model
            {
                name = "Lee Tanaro",
                email = "ltanaro@students.example",
                slackName = "Lee Tanaro",
                hobbies = "Video Games, KeyBoard and PC Building"
            },
            new MiniCh8Model
            {
                name = "Mara Quill",
                email = "mquillhart@students.example",
                slackName = "Mara Quill",
                hobbies = "Singing and Playing Video Games"
            },
            new MiniCh8Model
            {
                name = "Elias Brandt",
                email = "ebrandt@students.example",
                slackName = "EB",
                hobbies = "Anime"
            },
            new MiniCh8Model
            {
                name = "Cole Winder",
                email = "cwinder@students.example",
                slackName = "Cole Winder",
                hobbies = "Snowboarding and Video Games"
            },
            new MiniCh8Model
            {
                name = "Ivy Marlow",
                email = "imarlow@students.example",
                slackName = "Ivy Marlow",
                hobbies = "Baking and Crossword Puzzles"
            },
            new MiniCh8Model
            {
                name = "Owen Hale",
                email = "ohale@students.example",
                slackName = "Owen Hale",
                hobbies = "Fishing and Playing Video Games"
            },
            new MiniCh8Model
            {
                name = "Rafe Dunmore",
                email = "rdunmore@students.example",
                slackName = "Rafe Dunmore",
                hobbies = "Buying Vintage Items and Collecting Comics"
            }
        };

        /// <summary>
        /// Returns all thirteen entries of the freshly built list, in declaration order.
        /// </summary>
        [HttpGet("getAllStudents")]
        public List<MiniCh8Model> getAllStudents()
        {
            return (studentDirectory);
        }

        [HttpGet]
        [Route("getRandomStudent")]
        public MiniCh8Model getRandomStudent()
        {
            Random random = new Random();

            // With thirteen entries, Next(0, 13) returns 0 through 12, so the index is always
            // valid.
            int rand = random.Next(0, studentDirectory.Count);
            return studentDirectory[rand];
        }

        [HttpPost]
        [Route("getStudentByName")]
        public MiniCh8Model getStudentByName(MiniCh8Model item)
        {
            MiniCh8Model result = new MiniCh8Model();
            // Scans in list order and stops at the first entry whose name equals the request's
            // name.
            for (int i = 0; i < studentDirectory.Count; i++)
            {
                // String == compares values ordinally and is case-sensitive. A null name in the
                // request matches no entry, because every entry has a name.
                if (studentDirectory[i].name == item.name)
                {
                    result = studentDirectory[i];
                    break;
                }
                else
                {
                    // Each mismatch before the match writes "Not Found" onto the same new object.
                    // For example, if the third entry matches, the fill runs twice and is then
                    // discarded when result is replaced by that entry. With no match, the filled
                    // object is returned.
                    result.name = "Not Found";
                    result.email = "Not Found";
                    result.slackName = "Not Found";
                    result.hobbies = "Not Found";
                }
            }
            return (result);
        }

        [HttpPost]
        [Route("getStudentByEmail")]
        public MiniCh8Model getStudentByEmail(MiniCh8Model item)
        {
            MiniCh8Model result = new MiniCh8Model();
            for (int i = 0; i < studentDirectory.Count; i++)
            {
                // Same scan as getStudentByName, keyed on email. Case matters, so an address that
                // differs only in letter case is not found.
                if (studentDirectory[i].email == item.email)
                {
                    result = studentDirectory[i];
                    break;
                }
                else
                {
                    result.name = "Not Found";
                    result.email = "Not Found";
                    result.slackName = "Not Found";
                    result.hobbies = "Not Found";
                }
            }
            return (result);
        }

        [HttpPost]
        [Route("getStudentBySlackName")]
        public MiniCh8Model getStudentBySlackName(MiniCh8Model item)
        {
            MiniCh8Model result = new MiniCh8Model();
            for (int i = 0; i < studentDirectory.Count; i++)
            {
                // Same scan keyed on slackName, which in one entry differs from the name field.
                if (studentDirectory[i].slackName == item.slackName)
                {
                    result = studentDirectory[i];
                    break;
                }
                else
                {
                    result.name = "Not Found";
                    result.email = "Not Found";
                    result.slackName = "Not Found";
                    result.hobbies = "Not Found";
                }
            }
            return (result);
        }

        [HttpPost]
        [Route("getStudentByHobbies")]
        public MiniCh8Model getStudentByHobbies(MiniCh8Model item)
        {
            MiniCh8Model result = new MiniCh8Model();
            for (int i = 0; i < studentDirectory.Count; i++)
            {
                // Matches only the whole hobbies string exactly. "Anime" finds an entry, but
                // "Video Games" alone finds none, because every entry that has it lists other
                // hobbies too.
                if (studentDirectory[i].hobbies == item.hobbies)
                {
                    result = studentDirectory[i];
                    break;
                }
                else
                {
                    result.name = "Not Found";
                    result.email = "Not Found";
                    result.slackName = "Not Found";
                    result.hobbies = "Not Found";
                }
            }
            return (result);
        }

        // MiniChallenge9
        [HttpPost]
        [Route("miniCh9")]
        public string RandomRestaurant(MiniCh9Model item)
        {
            string output = "";
            // All three arrays are rebuilt on every call and hold ten entries each, so each
            // Next(0, Length) yields an index from 0 to 9.
            string[] burgerRestaurants = new string[] {"In-N-Out", "The Habit", "Five Guys", "Burger King", "McDonalds", "Jack In The Box", 
                "Carl's Jr.", "Squeeze burger", "Moo Moo's Burger Barn", "Nation's Giant Hamburgers" };

            string[] pizzaRestaurants = new string[] {"Eddie's Pizza", "Dominoe's Pizza", "Little Caesars", "Pizza Hut", "Mountain Mike's Pizza", 
                "Round Table Pizza", "Papa Murphy's Pizza", "Blaze Pizza", "Michael's New York Style Pizza", "Pizza Guys" };

            string[] mexicanRestaurants = new string[] {"La Super Estrella", "Mi Ranchito", "La Mayita", "Pollo Loco", "Tepa Taqueria", "Carolina's Grill",
                "Don Rafa's Taco Shop", "El Grullense Taco Truck", "La Doña - Taquería & Birriería", "Las Casuelas"};

            // The type checks are exact and case-sensitive: "burger" and "pizza" in lowercase,
            // "Mexican" capitalized. Any other value, such as "mexican", matches no branch.
            if (item.restaurantType == "burger")
            {
                Random rnd = new Random();
                int index = rnd.Next(0, burgerRestaurants.Length);
                output = "The random restaurant chosen is " + burgerRestaurants[index] + ".";
            }
            else if (item.restaurantType == "pizza")
            {
                Random rnd = new Random();
                int index = rnd.Next(0, pizzaRestaurants.Length);
                output = "The random restaurant chosen is " + pizzaRestaurants[index] + ".";
            }
            else if (item.restaurantType == "Mexican")
            {
                Random rnd = new Random();
                int index = rnd.Next(0, mexicanRestaurants.Length);
                output = "The random restaurant chosen is " + mexicanRestaurants[index] + ".";
            }
            // When no branch matched, the endpoint returns the empty string.
            return output;
        }
    }
}
