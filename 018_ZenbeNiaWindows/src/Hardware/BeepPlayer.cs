using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;

namespace ZenbeNia.Windows.Hardware;

/// <summary>
/// Beeps through the PC speaker: a high tone for positive, a low tone for negative, repeated count
/// times on a background task.
/// </summary>
internal class BeepPlayer : IBeepPlayer
{
    private const int PositiveFrequency = 1200;
    private const int NegativeFrequency = 360;

    public void PlayPositive(int count) => _ = PlayAsync(PositiveFrequency, count);

    public void PlayNegative(int count) => _ = PlayAsync(NegativeFrequency, count);

    private static Task PlayAsync(int frequency, int count) => Task.Run(async () =>
    {
        for (var i = 0; i < count; i++)
        {
            Console.Beep(frequency, 200);
            await Task.Delay(100);
        }
    });
}
