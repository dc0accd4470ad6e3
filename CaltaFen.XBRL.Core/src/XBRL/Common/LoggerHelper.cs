/*
 * Sorts a FileInfo array in place by LastWriteTime, newest first, with a recursive quicksort; low
 * and high are inclusive, so a whole array is sorted with QuickSort(arr, 0, arr.Length - 1).
 */
using System.IO;

namespace CaltaFen.XBRL.Common
{
    public static class LoggerHelper
    {
        private static int Partition(FileInfo[] arr , int low , int high)
        {
            FileInfo pivot = arr[low];
            // Example with times 2,3,1 and pivot 2: high stops at 3, the swap gives 3,2,1, then
            // low moves to index 1 and meets high.
            while (low < high)
            {
                while (low < high && arr[high].LastWriteTime <= pivot.LastWriteTime)
                {
                    high--;
                }
                Swap(ref arr[high], ref arr[low]);
                while (low < high && arr[low].LastWriteTime >= pivot.LastWriteTime)
                {
                    low++;
                }
                Swap(ref arr[high], ref arr[low]);
            }
            // Swaps move the pivot's slot around, so the saved pivot is written back where the
            // scans met.
            arr[low] = pivot;
            return low;
        }
        private static void Swap(ref FileInfo i, ref FileInfo j)
        {
            FileInfo temp = i;
            i = j;
            j = temp;
        }
        public static void QuickSort(FileInfo[] arr,int low, int high)
        {
            if (low < high)
            {
                int pivotloc = Partition(arr, low, high);
                QuickSort(arr, low, pivotloc - 1);
                QuickSort(arr, pivotloc + 1, high);
            }

        }
    }
}
