/*
 * Holds one shared point in time and one shared time span.
 */
using System;

public class DailyGift
{
	public static DateTime lastPlay;
	public static TimeSpan difference;
}
