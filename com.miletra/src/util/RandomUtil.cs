/*
 * Produces random permutations: RandomList shuffles the integers min to max inclusive, and
 * RandomSort shuffles a caller's array in place, each using a freshly seeded Random.
 */
using System;
using System.Threading;

namespace com.miletra.util
{
	public static class RandomUtil
	{
		private static readonly Random Seeds = new Random((int) DateTime.Now.Ticks);
		
		/// <summary>
		/// Mixing in Seeds.Next() gives different seeds to calls within the same clock tick on the
		/// same thread.
		/// </summary>
		private static Random GetRandom()
		{
			int seed = (int) DateTime.Now.Ticks;
			seed = seed ^ Thread.CurrentThread.ManagedThreadId;
			seed ^= Seeds.Next();
			return new Random(seed);
		}

		public static int[] RandomList(int min, int max)
		{
			if (min > max)
			{
				throw new System.ArgumentException(String.Format("min: {0}, max: {1}", min, max));
			}
			else if (min == max)
			{
				return (new int[]{min});
			}
			else
			{
				int length = (max - min) + 1;
				int[] src = new int[length];
				int[] result = new int[length];
        
				{
					// register source array
					int i = 0;
					int j = min;
					while (i < length)
					{
						src[i] = j;
						i++;
						j++;
					}
				}
        
				{
					// random arraycopy
					Random random = GetRandom();

					// Picks a random untaken value, then moves the last untaken one into its slot;
					// for 3 to 5, any ordering can result.
					int k;
					int sub = length;
					for (int l = 0; l < length; l++)
					{
						k = random.Next(sub);
						result[l] = src[k];
						src[k] = src[--sub];
					}
				}
				return result;
			}
		}
		
		public static void  RandomSort<T>(T[] array)
		{
			if (array == null || array.Length == 0)
			{
				return ;
			}
			// result is the caller's array and the clone is the pool, so writing result leaves
			// unpicked values intact.
			T[] result = array;
			array = (T[]) array.Clone();

			Random random = GetRandom();

			int length = result.Length;
			int k;
			int sub = length;
			for (int l = 0; l < length; l++)
			{
				k = random.Next(sub);
				result[l] = array[k];
				array[k] = array[--sub];
			}
		}
	}
}
