/*
 * Runs Program.Main from start to end against small game data in a fresh working folder, capturing
 * its console output, and checks that each audio event has a WAV file in the test build folder.
 */
using System;
using System.IO;
using Xunit;

using CastleSiegeAudio;

namespace CastleSiege.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// BaseDirectory is the build output folder, where the audio folder with the WAV files is
        /// expected.
        /// </summary>
        static readonly String ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

        // Runs the start in a folder of its own, with the program's sounds and no input.
        static String Start(String AI)
        {
            // The deck is 4 Mortar and 4 Altar cards; the AI has no Mana, so Altar (Shrine, cost
            // 8) is never playable, and whether Mortar (cost 2) is playable depends on the AI
            // Stone that the caller passes.
            GameMethodsTests.UseGameData(AI +
                "<Player stone='5' wall='10' />" +
                "<Card type='Masonry' title='Mortar' target='PlayerWall' value='5' cost='2' quantity='4' />" +
                "<Card type='Shrine' title='Altar' target='PlayerShrine' value='1' cost='8' quantity='4' />");
            Directory.CreateDirectory("audio");
            foreach (String wav in Directory.GetFiles(Path.Combine(ProgramFolder, "audio")))
            {
                File.Copy(wav, Path.Combine("audio", Path.GetFileName(wav)));
            }
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                // With empty input, Console.ReadLine returns null at once instead of waiting after
                // the AI plays.
                Console.SetIn(new StringReader(""));
                Program.Main(new String[0]);
            }
            finally
            {
                // Output is restored even if Main throws, so later tests still write to the real
                // console.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void StartDealsAndTheAIPlaysOrDiscards()
        {
            String played = Start("<AI stone='2' wall='10' />");
            // The AI element sets no masonry, so the printed Masonry is 0.
            Assert.Contains("AI: Masonry 0, Stone 2,", played);
            Assert.Contains("AI plays Mortar", played);

            // At Stone 1 nothing is playable; Altar is short by 8 Mana and Mortar by 1 Stone, so
            // Altar is expected to be discarded.
            Assert.Contains("AI discards Altar", Start("<AI stone='1' wall='10' />"));
        }

        [Fact]
        public void EveryAudioEventHasAWaveFileBesideTheProgram()
        {
            foreach (GameAudioEvents AudioEvent in Enum.GetValues(typeof(GameAudioEvents)))
            {
                byte[] wav = File.ReadAllBytes(Path.Combine(ProgramFolder, "audio", AudioEvent + ".wav"));
                // A WAV file starts with "RIFF" at byte 0 and has "WAVE" at byte 8.
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(wav, 8, 4));
            }
        }
    }
}
