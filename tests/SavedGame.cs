using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xbox_360_Test_One.Tests
{
    /// <summary>
    /// A saved game in the lines DoSaveGame writes, put on the storage device by the test.
    /// </summary>
    sealed class SavedGame
    {
        private readonly List<string> maps = new List<string>();
        private int mapCount = 0;

        /// <summary>
        /// Adds a 20x20 map of image 0 with objects { x, y, width, height, solid } and the map's
        /// sentences.
        /// </summary>
        public SavedGame Map(int[][] objects, params int[][] sentences)
        {
            maps.AddRange(new[] { "20", "20", objects.Length.ToString() });
            maps.AddRange(Enumerable.Repeat("0", 400));
            foreach (int[] o in objects)
                maps.AddRange(new[] { o[0], o[1], o[2], o[3], 28, 0, 0, o[4], 1, 1 }.Select(v => v.ToString()));
            maps.Add(sentences.Length.ToString());
            foreach (int[] sentence in sentences)
                maps.AddRange(sentence.Select(v => v.ToString()));
            mapCount++;
            return this;
        }

        public void Write(string container, string name, params string[] phrases)
        {
            Directory.CreateDirectory(container);
            List<string> lines = new List<string> { name, mapCount.ToString() };
            lines.AddRange(maps);
            lines.AddRange(Enumerable.Range(0, 1024).Select(i => i < phrases.Length ? phrases[i] : ""));
            File.WriteAllLines(Path.Combine(container, name), lines);
        }
    }
}
