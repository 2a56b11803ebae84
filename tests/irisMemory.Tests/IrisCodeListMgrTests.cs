/*
 * Builds a table of two persons with random 1024-byte codes in some of six code columns, loads it
 * into an IrisCodeListMgr, and checks how indexes map to persons and which eye each matcher
 * searches. Matching uses probes that copy a stored code with four bits flipped, so each probe
 * should find the person it came from.
 */
using System;
using System.Data;
using irisMemory;
using Xunit;

namespace irisMemory.Tests
{
    public class IrisCodeListMgrTests
    {
        /// <summary>
        /// Each person takes six index slots in this column order, whether or not a slot is filled:
        /// A gets 1 to 6, B gets 7 to 12.
        /// </summary>
        static readonly string[] CodeColumns = { "LEFT_IRIS_CODE1", "LEFT_IRIS_CODE2", "LEFT_IRIS_CODE3", "RIGHT_IRIS_CODE1", "RIGHT_IRIS_CODE2", "RIGHT_IRIS_CODE3" };

        /// <summary>
        /// Seed 1 makes the codes the same on every run.
        /// </summary>
        readonly Random random = new Random(1);
        readonly DataTable table = new DataTable();
        readonly IrisCodeListMgr codeListMgr = new IrisCodeListMgr();

        /// <summary>
        /// Persons A, with only left codes, and B, with a right code in its third slot.
        /// </summary>
        readonly byte[] leftOfA;
        readonly byte[] rightOfB;

        public IrisCodeListMgrTests()
        {
            table.Columns.Add("PERSON_ID", typeof(string));
            foreach (string column in CodeColumns)
                table.Columns.Add(column, typeof(byte[]));
            leftOfA = Code();
            AddPerson("A", "LEFT_IRIS_CODE1", Code(), "LEFT_IRIS_CODE2", leftOfA);
            rightOfB = Code();
            // B's right code sits in the third right slot, behind an empty second one.
            AddPerson("B", "LEFT_IRIS_CODE1", Code(), "RIGHT_IRIS_CODE1", Code(), "RIGHT_IRIS_CODE3", rightOfB);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            codeListMgr.CreateList(ds);
        }

        byte[] Code()
        {
            byte[] code = new byte[1024];
            random.NextBytes(code);
            return code;
        }

        void AddPerson(string personId, params object[] codes)
        {
            DataRow row = table.NewRow();
            row["PERSON_ID"] = personId;
            for (int i = 0; i < codes.Length; i += 2)
                row[(string)codes[i]] = codes[i + 1];
            table.Rows.Add(row);
        }

        static byte[] Probe(byte[] code)
        {
            byte[] probe = (byte[])code.Clone();
            // Flips one bit in byte 0, two (0x30) in byte 200 and one in byte 511, four in all.
            // With the distance counted over 4096 bits, that gives 4/4096, about 0.001.
            probe[0] ^= 0x01;
            probe[200] ^= 0x30;
            probe[511] ^= 0x80;
            return probe;
        }

        [Fact]
        public void CreateListMapsEachIndexToItsPerson()
        {
            Assert.Equal(2, codeListMgr.TotalUsers);
            Assert.Equal("A", codeListMgr.GetUserForIndex(1));
            Assert.Equal("A", codeListMgr.GetUserForIndex(6));
            Assert.Equal("B", codeListMgr.GetUserForIndex(7));
            Assert.Equal("B", codeListMgr.GetUserForIndex(12));
            // Indexes past the last slot, or 0, give an empty string rather than an exception.
            Assert.Equal("", codeListMgr.GetUserForIndex(13));
            Assert.Equal("", codeListMgr.GetUserForIndex(0));
        }

        [Fact]
        public void MatchOneEyeTriesTheRightEyeThenTheLeft()
        {
            float fHammingDistance;
            int LeftRight;

            int nIndex = codeListMgr.MatchOneEye(Probe(rightOfB), out fHammingDistance, out LeftRight);
            Assert.Equal("B", codeListMgr.GetUserForIndex(nIndex));
            Assert.Equal(2, LeftRight);
            Assert.Equal(4 / 4096f, fHammingDistance);

            // A has no right codes, so its left code is found only after the right-eye search
            // fails, and LeftRight is 1.
            nIndex = codeListMgr.MatchOneEye(Probe(leftOfA), out fHammingDistance, out LeftRight);
            Assert.Equal("A", codeListMgr.GetUserForIndex(nIndex));
            Assert.Equal(1, LeftRight);

            // An unrelated random code gives no match: index 0, distance 1.0 and LeftRight 0.
            Assert.Equal(0, codeListMgr.MatchOneEye(Code(), out fHammingDistance, out LeftRight));
            Assert.Equal(1.0f, fHammingDistance);
            Assert.Equal(0, LeftRight);

            // An empty image yields 0 rather than throwing.
            Assert.Equal(0, codeListMgr.MatchOneEye(new byte[0], out fHammingDistance, out LeftRight));
        }

        [Fact]
        public void EachEyeMatcherSearchesItsOwnEyes()
        {
            float fHammingDistance;
            byte[] probe = Probe(leftOfA);

            Assert.Equal("A", codeListMgr.GetUserForIndex(codeListMgr.MatchLeftEye(probe, out fHammingDistance)));
            Assert.Equal("A", codeListMgr.GetUserForIndex(codeListMgr.MatchEitherEye(probe, out fHammingDistance)));
            Assert.Equal(0, codeListMgr.MatchRightEye(probe, out fHammingDistance));
        }
    }
}
