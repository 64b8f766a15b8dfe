/*
 * Accumulates per-person totals one cache at a time. AddCacheInfo adds a find count, a difficulty
 * and a terrain. The averages divide the sums by the cache count, so they are NaN before any call.
 */
namespace CacheStats
{
    public class OwnerStats
    {
        private int _numCaches;
        private int _numFinds;
        public double _difficultySum;
        private double _terrainSum;

        public void AddCacheInfo(int numFinds, double difficulty, double terrain)
        {
            _numCaches++;
            _numFinds += numFinds;
            _difficultySum += difficulty;
            _terrainSum += terrain;
        }

        public int NumFinds
        {
            get { return _numFinds; }
        }

        public double AverageDifficulty
        {
            get { return _difficultySum / _numCaches; }
        }

        public double AverageTerrain
        {
            get { return _terrainSum / _numCaches; }
        }
    }
}
