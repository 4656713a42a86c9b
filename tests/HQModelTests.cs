/*
 * Builds a K-line reply as raw bytes and checks that CMDKLINEDATA.GetKLineData decodes it through
 * InputStreamConvert. The stream holds a record count of two, one whole record, then only the
 * first field of a second record. The asserts expect two entries: the first fully decoded, and the
 * second holding just that leading field.
 */
using System;
using System.IO;
using Zenvovel.MEBS.HQModel.DataVO;
using Zenvovel.MEBS.HQModel.OutInfo;
using Zenvovel.MEBS.HQModel.Service.IO;
using Xunit;

namespace Zenvovel.Tests
{
    public class HQModelTests
    {
        private static void Write(Stream stream, byte[] bytes)
        {
            // BitConverter gives bytes in the host's order; reversing them writes each value most
            // significant byte first on a little-endian host, the order the decoder is fed here.
            Array.Reverse(bytes);
            stream.Write(bytes, 0, bytes.Length);
        }

        [Fact]
        public void KLineReplyIsDecodedAndACutRecordEndsTheList()
        {
            MemoryStream stream = new MemoryStream();
            Write(stream, BitConverter.GetBytes(2));
            Write(stream, BitConverter.GetBytes(20261213L));
            // The four floats fill the record's price fields; the asserts pin the first as
            // highPrice and the last as closePrice.
            foreach (float price in new float[] { 12.5f, 10f, 11f, 12f })
            {
                Write(stream, BitConverter.GetBytes(price));
            }
            Write(stream, BitConverter.GetBytes(300L));
            Write(stream, BitConverter.GetBytes(3450.5));
            Write(stream, BitConverter.GetBytes(11.5f));
            Write(stream, BitConverter.GetBytes(7L));
            // Only this field of the second record is written, so the stream ends partway through
            // it.
            Write(stream, BitConverter.GetBytes(20261214L));
            stream.Position = 0;

            KLineData[] data = CMDKLINEDATA.GetKLineData(new InputStreamConvert(stream));

            Assert.Equal(2, data.Length);
            Assert.Equal(20261213L, data[0].date);
            Assert.Equal(12.5f, data[0].highPrice);
            Assert.Equal(12f, data[0].closePrice);
            Assert.Equal(3450.5, data[0].totalMoney);
            Assert.Equal(7L, data[0].reserveCount);
            Assert.Equal(20261214L, data[1].date);
        }
    }
}
