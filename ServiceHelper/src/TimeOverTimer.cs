/*
 * Raises TimeOver once the sum of tick intervals since Start reaches Timeout, then stops itself;
 * Start zeroes the sum and Stop turns counting off. Ticks come from System.Timers.Timer, so
 * Elapsed and TimeOver run on a thread-pool thread. The deadline is rounded up to whole ticks:
 * with Interval 1000, a Timeout of 2500 fires on the third tick, at 3000 ms.
 */
using System;
using System.Timers;

public class TimeOverTimer
{
    private Timer timer;
    private bool started;
    private double timerNum = 0;
    public event EventHandler TimeOver;

    private int timeOut = 3000;
    public int Timeout 
    {
        get { return this.timeOut; }
        set 
        {
            // A zero or negative value falls back to 1000 ms.
            this.timeOut = value <= 0 ? 1000 : value ;
        }
    }

    private double interval = 1000;
    public double Interval
    {
        get
        {
            if (this.timer == null)
                return this.interval;
            else
                return this.timer.Interval;
        }
        set
        {
            if (this.timer != null)
                this.timer.Interval = value;
            
            this.interval = value;
        }
    }

    private bool autoReset = true;
    /// <summary>
    /// With AutoReset false only one tick occurs, so TimeOver is raised only when Timeout is at
    /// most Interval.
    /// </summary>
    public bool AutoReset
    {
        get
        {
            if (this.timer == null)
                return this.autoReset;
            else
                return this.timer.AutoReset;
        }
        set
        {
            if (this.timer != null)
                this.timer.AutoReset = value;
            
            this.autoReset = value;
        }
    }

    public TimeOverTimer()
    {
        this.timer = new Timer();
    }

    private void timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        if (this.started)
        {
            this.timerNum += this.Interval ;

            if (this.timerNum >= this.timeOut)
            {
                // Stopped before TimeOver is raised, so a handler can call Start again to begin a
                // fresh count.
                this.Stop();

                if (this.TimeOver != null)
                    this.TimeOver.Invoke(new object(), new EventArgs());
            }
        }
    }

    public void Start()
    {
        this.Reset();

        this.started = true;        

        this.timer.Interval = this.interval;
        this.timer.AutoReset = this.autoReset;
        // Removing the handler before adding it keeps exactly one handler, however often Start is
        // called.
        this.timer.Elapsed -= new ElapsedEventHandler(timer_Elapsed);
        this.timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        
        this.timer.Start();
    }

    /// <summary>
    /// Only zeroes the count; while the timer is running, this restarts the wait from the next
    /// tick.
    /// </summary>
    public void Reset()
    {
        this.timerNum = 0;
    }

    public void Stop()
    {
        this.started = false;

        this.timer.Stop();
    }
}
