/*
 * Exercises the table classes over a DBConnection opened on a per-test copy of the database.
 * AddNew, Edit and Delete change the in-memory data. Reopen closes the connection, which writes
 * any changes to the file, and then opens it again, so assertions made after a reopen check what
 * was saved. Each test leaves the last connection open for Dispose to close before the copies are
 * deleted.
 */
using System.Collections.Generic;
using DorleRa.DB.Electrical;
using Jet64Lib;
using Xunit;

namespace DorleRa.Tests
{
    /// <summary>
    /// Record access through the table classes on a copy of the sample database.
    /// </summary>
    public class TableTests : System.IDisposable
    {
        private readonly SampleFiles _files = new SampleFiles();
        private DBConnection _db;

        public TableTests()
        {
            Reopen();
        }

        private void Reopen()
        {
            // Closing first writes pending changes; without it the new connection would read the
            // file without them.
            if (_db != null)
                _db.Close();
            _db = new DBConnection();
            // Open returns an empty string when the file can't be read, so a broken copy fails
            // here.
            Assert.NotEqual("", _db.Open(_files.DatabasePath, false, false));
        }

        private tblRoomL ReopenAtRoom(int ixRoomL)
        {
            // Reopening first means the row is read back from the saved file.
            Reopen();
            var rooms = new tblRoomL(_db);
            Assert.True(rooms.Seek(ixRoomL));
            return rooms;
        }

        public void Dispose()
        {
            // Close can write to the file, so it has to run before the folder is deleted.
            _db.Close();
            _files.Dispose();
        }

        [Fact]
        public void FirstAndNextWalkTheRowsInKeyOrder()
        {
            var fixtureTypes = new tblLtgS(_db);
            var keys = new List<string>();
            // First returns false on an empty table, so the do-while only runs when a row exists.
            if (fixtureTypes.First())
            {
                do
                    keys.Add(fixtureTypes.ixLtgS + fixtureTypes.LF_KEY);
                while (fixtureTypes.Next());
            }
            // Key and LF_KEY joined per row, in ascending key order.
            Assert.Equal(new[] { "1A", "2B", "3C", "4X" }, keys);
            // Once Next has passed the last row, the table reports end of file.
            Assert.True(fixtureTypes.IsEOF());
        }

        [Fact]
        public void SeekFindsTheRowByKey()
        {
            var rooms = new tblRoomL(_db);
            Assert.True(rooms.Seek(2));
            Assert.Equal("102", rooms.sNumber);
            Assert.Equal(1200.0, rooms.dArea);
            Assert.False(rooms.Seek(99));
        }

        [Fact]
        public void AddNewNumbersTheRowAndCloseKeepsIt()
        {
            var rooms = new tblRoomL(_db);
            rooms.ixRoomS = 1;
            rooms.sNumber = "103";
            rooms.dArea = 80.0;
            rooms.AddNew();
            // ixRoomL was never assigned, yet it reads 3 after AddNew, one past rooms 1 and 2.
            Assert.Equal(3, rooms.ixRoomL);

            rooms = ReopenAtRoom(3);
            Assert.Equal("103", rooms.sNumber);
            Assert.Equal(80.0, rooms.dArea);
        }

        [Fact]
        public void EditChangesOnlyTheSetFields()
        {
            var rooms = new tblRoomL(_db);
            Assert.True(rooms.Seek(1));
            rooms.sNumber = "101A";
            rooms.Edit();

            rooms = ReopenAtRoom(1);
            Assert.Equal("101A", rooms.sNumber);
            // dArea keeps its saved 250.5, so Edit changed only sNumber.
            Assert.Equal(250.5, rooms.dArea);
        }

        [Fact]
        public void DeleteRemovesTheRow()
        {
            var fixtures = new tblLtgL(_db);
            Assert.True(fixtures.Seek(1));
            fixtures.Delete();
            Assert.False(fixtures.Seek(1));
            Assert.True(fixtures.First());
            // The deleted row drops out of the walk, so the first row in key order is now 2.
            Assert.Equal(2, fixtures.ixLtgL);
        }

        [Fact]
        public void SetNilWritesANullThatReadsBackAsNilUntilAValueIsAssigned()
        {
            var fixtureTypes = new tblLtgS(_db);
            Assert.True(fixtureTypes.Seek(1));
            Assert.False(fixtureTypes.dEnergyWatts_IsNil());
            fixtureTypes.dEnergyWatts_SetNil();
            fixtureTypes.Edit();

            Reopen();
            fixtureTypes = new tblLtgS(_db);
            Assert.True(fixtureTypes.Seek(1));
            Assert.True(fixtureTypes.dEnergyWatts_IsNil());
            // While nil, the property reads 0.0, and only _IsNil tells it apart from a stored
            // zero.
            Assert.Equal(0.0, fixtureTypes.dEnergyWatts);
            // Assigning a value and calling Edit clears the nil state, as the reopen below shows.
            fixtureTypes.dEnergyWatts = 90.0;
            fixtureTypes.Edit();

            Reopen();
            fixtureTypes = new tblLtgS(_db);
            Assert.True(fixtureTypes.Seek(1));
            Assert.False(fixtureTypes.dEnergyWatts_IsNil());
            Assert.Equal(90.0, fixtureTypes.dEnergyWatts);
        }

        [Fact]
        public void NullColumnsReadAsNilAndTakeAssignedValues()
        {
            // Nil is covered on one column of each of four tables: a string, two integer keys and
            // a double.
            var rooms = new tblRoomL(_db);
            Assert.True(rooms.Seek(1));
            Assert.True(rooms.sDesignNote_IsNil());
            rooms.sDesignNote = "Task lighting";
            rooms.Edit();
            var schedules = new tblRoomS(_db);
            Assert.True(schedules.Seek(1));
            Assert.True(schedules.ixHVACRoomS_IsNil());
            schedules.ixHVACRoomS = 5;
            schedules.Edit();
            var fixtures = new tblLtgL(_db);
            Assert.True(fixtures.Seek(10));
            Assert.True(fixtures.ixRoomL_IsNil());
            fixtures.ixRoomL = 2;
            fixtures.Edit();
            var groups = new tblLtgGroup(_db);
            Assert.True(groups.Seek(1));
            Assert.True(groups.dLength_IsNil());
            groups.dLength = 40.0;
            groups.Edit();

            rooms = ReopenAtRoom(1);
            Assert.False(rooms.sDesignNote_IsNil());
            // The model reads the same row: DesignNote takes the new value while the other columns
            // keep theirs.
            var room = new RoomLModel(rooms);
            Assert.Equal("Task lighting", room.DesignNote);
            Assert.Equal("Open office", room.Description);
            Assert.Equal(64.0, room.Perimeter);
            schedules = new tblRoomS(_db);
            Assert.True(schedules.Seek(1));
            Assert.False(schedules.ixHVACRoomS_IsNil());
            Assert.Equal(5, new RoomSModel(schedules).IxHVACRoomS);
            fixtures = new tblLtgL(_db);
            Assert.True(fixtures.Seek(10));
            Assert.Equal(2, fixtures.ixRoomL);
            groups = new tblLtgGroup(_db);
            Assert.True(groups.Seek(1));
            Assert.Equal(40.0, groups.dLength);
        }
    }
}
