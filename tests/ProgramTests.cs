/*
 * Checks CheckRuns on global state: with one run left it switches Blocked to Trial and counts down
 * to zero, and with none left it returns false and stays Blocked.
 */
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void EachStartCountsOffATrialRunAndNoneLeftBlocks()
        {
            Utils.g_State = enProgramState.Blocked;
            Utils.g_runsCount = 1;
            Assert.True(Program.CheckRuns());
            Assert.Equal(enProgramState.Trial, Utils.g_State);
            Assert.Equal(0, Utils.g_runsCount);

            Utils.g_State = enProgramState.Blocked;
            Assert.False(Program.CheckRuns());
            Assert.Equal(enProgramState.Blocked, Utils.g_State);
        }
    }
}
