/*
 * Runs ListeningComms against the analyzer script on the tests' own port. Before the analyzer is
 * started, a read gives zero torque and no data is reported. Once it is listening, each
 * comma-separated line is read as torque, units and span, under any culture, and a line with too
 * few fields gives an empty sample. The finally block puts the culture back and stops the analyzer
 * even when an assertion fails.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace LordeNo.Tests
{
    public class ListeningCommsTests
    {
        [Fact]
        public void ReadsTorqueUnitsAndSpanFromTheAnalyzerAndIgnoresShortLines()
        {
            ListeningComms listeningComms = new ListeningComms(Analyzer.PORT);
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            // StartListening has not been called yet, so the read gives zero torque.
            Assert.Equal(0, listeningComms.ListenForTorque().Torque);
            Assert.False(listeningComms.ReceivingData);

            Analyzer.Start();
            try
            {
                listeningComms.StartListening();
                Assert.True(listeningComms.Listening);
                Analyzer.Send("0,13.3,N.m,0,26.6");
                TorqueSample torqueSample = listeningComms.ListenForTorque();
                Assert.True(listeningComms.ReceivingData);
                // Formatted joins the second field, the torque, with the third, the units; the
                // fifth field is the span.
                Assert.Equal("13.3N.m", torqueSample.Formatted());
                Assert.Equal(26.6, torqueSample.Span);
                // The analyzer's decimal point is read the same whatever the culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Analyzer.Send("0,13.3,N.m,0,26.6");
                torqueSample = listeningComms.ListenForTorque();
                Assert.Equal(new[] { 13.3, 26.6 }, new[] { torqueSample.Torque, torqueSample.Span });

                // A line of only two fields is too short, so torque is 0 and units empty.
                Analyzer.Send("0,13.3");
                torqueSample = listeningComms.ListenForTorque();
                Assert.Equal(0, torqueSample.Torque);
                Assert.Equal(string.Empty, torqueSample.Units);
                listeningComms.StopListening();
                Assert.False(listeningComms.Listening);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Analyzer.Stop();
            }
        }
    }
}
