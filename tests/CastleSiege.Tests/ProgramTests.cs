using System;
using System.IO;
using Xunit;

namespace CastleSiege.Tests
{
    public class ProgramTests
    {
        // Runs the start in a folder of its own.
        static String Start(String AI)
        {
            GameMethodsTests.UseGameData(AI +
                "<Player stone='5' wall='10' />" +
                "<Card type='Masonry' title='Mortar' target='PlayerWall' value='5' cost='2' quantity='4' />" +
                "<Card type='Shrine' title='Altar' target='PlayerShrine' value='1' cost='8' quantity='4' />");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                Program.Main(new String[0]);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void StartDealsAndTheAIPlaysOrDiscards()
        {
            String played = Start("<AI stone='2' wall='10' />");
            Assert.Contains("AI: Masonry 0, Stone 2,", played);
            Assert.Contains("AI plays Mortar", played);

            Assert.Contains("AI discards Altar", Start("<AI stone='1' wall='10' />"));
        }
    }
}
