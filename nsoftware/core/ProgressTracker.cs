/*
 * Turns successive positions into a percent complete, exact against TotalSize when it is known and
 * otherwise an estimate that climbs toward 100 in shrinking steps.
 */
namespace nsoftware.core {
internal class ProgressTracker {    
    internal long TotalSize = 0; // total size, 0 if unknown
    private long lastPos; //lastPos
    private int percentComplete = 0; //percentComplete
    
    internal int Update(long position) {
        if (position > 0) {
            if (TotalSize == 0) {
                // Adds a quarter of the remaining gap, scaled by this step's share of position;
                // from 0 with lastPos 0, position 100 gives 25, then position 200 adds 9 for 34.
                percentComplete += (int) (.25 * (100 - percentComplete) * (position - lastPos) / position); // adjust the percent          
            } else {
                percentComplete = (int) (100 * position / TotalSize);
            }
            lastPos = position;
        }
        return percentComplete;
    }
}
} // namespace nsoftware.core
