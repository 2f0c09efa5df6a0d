/*
 * Keeps how much of an object has been eaten as Ratio, capped at 1. Subclasses react through
 * UpdateToRatio, and Recordable frames store and interpolate the ratio.
 */
using UnityEngine;

public class Eatable : Recordable, IResetableEffect
{
    public int bitesToEatItAllUp = 75;
    private float _ratio;

    protected virtual void OnValidate()
    {

    }

    protected virtual void Awake()
    {

    }

    protected override void Start()
    {
        base.Start();

        Ratio = 0.0f;
    }

    public void Eat()
    {
        // With the default 75 bites, each call adds about 0.0133; DealDamage(15) adds 0.2.
        Ratio += 1.0f / bitesToEatItAllUp;
    }

    public void DealDamage(int amount)
    {
        Ratio += (1.0f / bitesToEatItAllUp) * amount;
    }

    public void Revert()
    {
        Ratio = 0.0f;
    }

    public float Ratio
    {
        get { return _ratio; }
        set
        {
            // Only the upper bound is clamped. UpdateToRatio runs on every set, even when the
            // value does not change.
            _ratio = value;
            if(_ratio > 1.0f)
            {
                _ratio = 1.0f;
            }

            UpdateToRatio();
        }
    }

    protected virtual void UpdateToRatio()
    {

    }

    protected override RecordableData GetRecordableData()
    {
        return new EatableRecordData();
    }

    public override RecordableData RecordFrame()
    {
        EatableRecordData data = GetFrameDataFromPool() as EatableRecordData;
        data.ratio = Ratio;
        return data;
    }
    
    protected override void RestoreFrame(RecordableData frame1, RecordableData frame2, float interpolation)
    {
        // Example: frame ratios 0.2 and 0.6 at interpolation 0.5 give 0.4, which then drives
        // UpdateToRatio like any other set.
        Ratio = Mathf.Lerp((frame1 as EatableRecordData).ratio, (frame2 as EatableRecordData).ratio, interpolation);
    }
}

public class EatableRecordData : RecordableData
{
    public float ratio;
}
