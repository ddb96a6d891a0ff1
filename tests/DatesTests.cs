/*
 * Checks the time helpers on Module1: building durations in microseconds, the special time and day
 * markers, comparing them, counting hours ahead, and reading and formatting the clock. Durations,
 * ticks and day numbers live in stack longs and ints whose addresses are cast to the pointer types
 * the helpers take, so each test can read the raw value back directly.
 */
using System;
using boost.date_time;
using Xunit;

public unsafe class DatesTests
{
    [Fact]
    public void DurationsCountMicrosecondsAndANegativePartMakesTheWholeNegative()
    {
        // 1 h 2 min 3 s 4 µs gives (3600 + 120 + 3) × 1 000 000 + 4 = 3 723 000 004.
        Assert.Equal(3723000004L, Module1.ToMicroseconds(1, 2, 3, 4));
        // A negative hour or second part is not subtracted; it keeps the same magnitude and makes
        // the whole total negative.
        Assert.Equal(-3723000004L, Module1.ToMicroseconds(-1, 2, 3, 4));
        Assert.Equal(-3723000004L, Module1.ToMicroseconds(1, 2, -3, 4));
        long duration;
        Module1.SetTimeDuration((ew*)&duration, 0, 1, 30, 5);
        // 0 h 1 min 30 s 5 µs is 90 s, so the result is 90 000 005 microseconds.
        Assert.Equal(90000005L, duration);
    }

    [Fact]
    public void SpecialValuesRoundTripAndAreRecognised()
    {
        long ticks;
        int days;
        foreach (special_values value in new[] { special_values.not_a_date_time, special_values.neg_infin, special_values.pos_infin })
        {
            Module1.SetSpecialTimeTicks((bb*)&ticks, value);
            Assert.Equal(value, Module1.ToSpecialValue(ticks));
            Assert.True(Module1.IsSpecialTime((bb*)&ticks));
            Module1.SetSpecialDayValue((ay*)&days, value);
            Assert.True(Module1.IsSpecialDay((ay*)&days));
        }
        // Minimum and maximum date times do set ticks, but they read back as not_special and do
        // not count as special days.
        foreach (special_values value in new[] { special_values.min_date_time, special_values.max_date_time })
        {
            Module1.SetSpecialTimeTicks((bb*)&ticks, value);
            Assert.Equal(special_values.not_special, Module1.ToSpecialValue(ticks));
            Assert.False(Module1.IsSpecialTime((bb*)&ticks));
            Module1.SetSpecialDayValue((ay*)&days, value);
            Assert.False(Module1.IsSpecialDay((ay*)&days));
        }
        Module1.SetSpecialTimeTicks((bb*)&ticks, special_values.not_special);
        // not_special has no tick encoding of its own and reads back as not_a_date_time.
        Assert.Equal(special_values.not_a_date_time, Module1.ToSpecialValue(ticks));
    }

    [Fact]
    public void SpecialTimesCompareAroundOrdinaryOnes()
    {
        // The tick values are named as not-a-date and the two infinities, beside two ordinary
        // times.
        long notADate = long.MaxValue - 1, negative = long.MinValue, positive = long.MaxValue, one = 1, two = 2;
        Assert.Equal(0, Module1.CompareSpecialTimes((bb*)&notADate, (bb*)&notADate));
        // Not-a-date against an ordinary time gives 2 rather than -1 or 1, while two equal
        // not-a-date values give 0.
        Assert.Equal(2, Module1.CompareSpecialTimes((bb*)&notADate, (bb*)&one));
        Assert.Equal(-1, Module1.CompareSpecialTimes((bb*)&negative, (bb*)&one));
        Assert.Equal(-1, Module1.CompareSpecialTimes((bb*)&one, (bb*)&positive));
        Assert.Equal(1, Module1.CompareSpecialTimes((bb*)&positive, (bb*)&one));
        Assert.Equal(1, Module1.CompareSpecialTimes((bb*)&one, (bb*)&negative));
        Assert.Equal(0, Module1.CompareSpecialTimes((bb*)&positive, (bb*)&positive));
        Assert.Equal(-1, Module1.CompareSpecialTimes((bb*)&one, (bb*)&two));
        Assert.Equal(1, Module1.CompareSpecialTimes((bb*)&two, (bb*)&one));
    }

    [Fact]
    public void HoursUntilCountsStartedHoursAheadAndMinusOneForThePast()
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Assert.Equal(-1, Module1.HoursUntil(now - 60));
        // 7000 s is about 1.94 hours ahead and counts as 2 started hours; a time one minute in the
        // past gives -1.
        Assert.Equal(2, Module1.HoursUntil(now + 7000));
    }

    [Fact]
    public void TheClockIsReadAndFormattedAsLocalTime()
    {
        long stored = 0;
        long now = Module1.GetCurrentTime64(&stored);
        Assert.Equal(now, stored);
        // The helper reads the clock before the managed call, so its value is equal to that call
        // or up to two seconds behind.
        Assert.InRange(now - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 0);
        long time = 0;
        string text = Module1.toString(Module1.FormatLocalTime(&time));
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(0).LocalDateTime.ToString("ddd MMM d HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\n",
            text.Replace("  ", " "));
        long negative = -1;
        // A negative time gives a null result rather than text.
        Assert.True(Module1.FormatLocalTime(&negative) == null);
    }
}
