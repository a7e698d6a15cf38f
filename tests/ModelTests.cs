/*
 * Builds worlds, maps and objects directly, with no game running, and checks the editor's copy,
 * delete and clone operations on them. It checks where copies go, how arrays close up after a
 * delete, the limits that make an operation return false, and that copies share no state with
 * their source.
 */
extern alias Game;

using Xunit;
using Game::Xbox_360_Test_One;

namespace Xbox_360_Test_One.Tests
{
    /// <summary>
    /// The world, map and object rules under the editor's copy and delete jobs.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// Adds one object per x at y 0, so gObject[i] sits at xs[i].
        /// </summary>
        private static gameMap mapWithObjects(params int[] xs)
        {
            gameMap map = new gameMap();
            foreach (int x in xs)
                map.addObject(x, 0, null);
            return map;
        }

        [Fact]
        public void CopiedObjectsSitOffsetAndTheirObjectSentencesPointAtTheCopy()
        {
            gameMap map = mapWithObjects(10, 20);
            gameObject source = map.gObject[1];
            source.setLayer(3);
            source.setSolidState(0);
            source.setLogicCount(2);
            source.gLogic[0].setLogicIdGroup(new[] { 0, 1, 0, 3, 0, 0, 13, 1, 0, 0 });
            source.gLogic[1].setLogicIdGroup(new[] { 20, 1, 0, 0, 0, 0, 13, 1, 0, 0 });

            // The copy is appended at slot 2, 50 right of and 50 below the source at 20,0, and it
            // keeps layer 3 and solidity 0.
            Assert.True(map.copyObject(1));
            gameObject copy = map.gObject[2];
            Assert.Equal(3, map.getObjectCount());
            Assert.Equal(70, copy.getPosX());
            Assert.Equal(50, copy.getPosY());
            Assert.Equal(3, copy.getLayer());
            Assert.Equal(0, copy.getSolidState());
            // Index 1 of the first sentence was 1, the source's slot, and now names the copy's
            // slot 2; the second sentence keeps its 1.
            Assert.Equal(2, copy.gLogic[0].getLogicId(1));
            Assert.Equal(1, copy.gLogic[1].getLogicId(1));
            Assert.Equal(13, copy.gLogic[1].getLogicId(6));
            // Slot 3 is past the three objects, so the copy is refused.
            Assert.False(map.copyObject(3));
        }

        [Fact]
        public void DeletedObjectsCloseTheGapAndTheCapacityIsKept()
        {
            gameMap map = mapWithObjects(10, 20, 30);
            map.gObject[2].setLayer(3);
            map.gObject[2].setLogicCount(1);
            map.gObject[2].gLogic[0].setLogicId(6, 27);
            // Deleting slot 0 moves the others down one. The moved object keeps its sentence,
            // whose index 1 now follows its new slot 1.
            Assert.True(map.deleteObject(0));
            Assert.Equal(2, map.getObjectCount());
            Assert.Equal(20, map.gObject[0].getPosX());
            Assert.Equal(30, map.gObject[1].getPosX());
            Assert.Equal(27, map.gObject[1].gLogic[0].getLogicId(6));
            Assert.Equal(1, map.gObject[1].gLogic[0].getLogicId(1));
            Assert.False(map.deleteObject(2));

            // The freed slot 2 is reused with layer and sentence count reset, and its first
            // sentence's index 1 is set to 2 rather than keeping the old object's values.
            Assert.True(map.addObject(40, 0, null));
            Assert.Equal(0, map.gObject[2].getLayer());
            Assert.Equal(0, map.gObject[2].getLogicCount());
            Assert.Equal(2, map.gObject[2].gLogic[0].getLogicId(1));

            gameMap full = new gameMap();
            int added = 0;
            // A fresh map takes 149 objects before addObject returns false.
            while (full.addObject(0, 0, null))
                added++;
            Assert.Equal(149, added);
        }

        [Fact]
        public void SentencesAreCopiedToTheEndAndDeletedWithTheRestMovingUp()
        {
            gameMap map = new gameMap();
            map.setLogicCount(2);
            map.gLogic[0].setLogicId(0, 24);
            map.gLogic[1].setLogicId(0, 32);
            // copyLogic appends at the end, and changing the copy leaves the original as it was.
            Assert.True(map.copyLogic(0));
            Assert.Equal(3, map.getLogicCount());
            Assert.Equal(24, map.gLogic[2].getLogicId(0));
            map.gLogic[2].setLogicId(0, 33);
            Assert.Equal(24, map.gLogic[0].getLogicId(0));
            Assert.False(map.copyLogic(3));

            // deleteLogic moves the rest up and zeroes the freed last slot.
            map.deleteLogic(0);
            Assert.Equal(2, map.getLogicCount());
            Assert.Equal(32, map.gLogic[0].getLogicId(0));
            Assert.Equal(33, map.gLogic[1].getLogicId(0));
            Assert.Equal(0, map.gLogic[2].getLogicId(0));

            gameObject obj = new gameObject();
            obj.setLogicCount(1);
            obj.gLogic[0].setLogicId(6, 39);
            // An object's sentences follow the same rules: copy and then delete 0 leaves the copy,
            // with 39, as the only sentence.
            Assert.True(obj.copyLogic(0));
            obj.deleteLogic(0);
            Assert.Equal(1, obj.getLogicCount());
            Assert.Equal(39, obj.gLogic[0].getLogicId(6));
        }

        [Fact]
        public void MapsAreAddedCopiedAndDeletedWithinTheWorldsSixteen()
        {
            gameWorld world = new gameWorld();
            world.gMap[0].setTileSizeW(30);
            world.gMap[0].addObject(5, 5, null);
            world.gMap[0].gTile[3, 4].setTexIdent(9);
            world.addMap();
            Assert.Equal(2, world.getMapCount());
            // copyMap appends the copy at index 2 with its tile size, objects and tiles; setting a
            // tile on the copy leaves map 0's tile at 9.
            world.copyMap(0);
            Assert.Equal(3, world.getMapCount());
            Assert.Equal(30, world.gMap[2].getTileSizeW());
            Assert.Equal(1, world.gMap[2].getObjectCount());
            Assert.Equal(9, world.gMap[2].gTile[3, 4].getTexIdent());
            world.gMap[2].gTile[3, 4].setTexIdent(1);
            Assert.Equal(9, world.gMap[0].gTile[3, 4].getTexIdent());

            // Deleting map 1 moves the copy down to index 1.
            world.deleteMap(1);
            Assert.Equal(2, world.getMapCount());
            Assert.Equal(30, world.gMap[1].getTileSizeW());
            Assert.Equal(1, world.gMap[1].getObjectCount());

            while (world.getMapCount() < 16)
                world.addMap();
            // At sixteen maps both copy and add do nothing, and deleting the last map still leaves
            // one.
            world.copyMap(0);
            world.addMap();
            Assert.Equal(16, world.getMapCount());
            while (world.getMapCount() > 1)
                world.deleteMap(0);
            world.deleteMap(0);
            Assert.Equal(1, world.getMapCount());
        }

        [Fact]
        public void AClonedWorldOrMapKeepsItsOwnObjectsSentencesAndScores()
        {
            gameWorld world = new gameWorld();
            world.gMap[0].setTileSizeW(30);
            world.gMap[0].addObject(5, 5, null);
            world.gMap[0].setLogicCount(1);
            world.gMap[0].gLogic[0].setLogicId(6, 13);
            world.setGlobalScore(4, 7);
            world.setGamePhrase(3, "three");
            // Changes to the clone's object, sentence and score leave the original's values, while
            // the phrase and object count carry over.
            gameWorld clone = world.Clone();

            clone.gMap[0].gObject[0].setPos(100, 100);
            clone.gMap[0].gLogic[0].setLogicId(6, 12);
            clone.setGlobalScore(4, 8);
            Assert.Equal(5, world.gMap[0].gObject[0].getPosX());
            Assert.Equal(13, world.gMap[0].gLogic[0].getLogicId(6));
            Assert.Equal(7, world.getGlobalScore(4));
            Assert.Equal("three", clone.getGamePhrase(3));
            Assert.Equal(1, clone.gMap[0].getObjectCount());

            // A map cloned on its own keeps its objects, sentences, tile size and positions.
            gameMap map = world.gMap[0].Clone();
            Assert.Equal(1, map.getObjectCount());
            Assert.Equal(1, map.getLogicCount());
            Assert.Equal(30, map.getTileSizeW());
            Assert.Equal(5, map.gObject[0].getPosX());
        }
    }
}
