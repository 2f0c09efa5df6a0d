/// <summary>
/// One recorded frame of a Recordable; subclasses add the values they record.
/// </summary>
public class RecordableData
{
}
