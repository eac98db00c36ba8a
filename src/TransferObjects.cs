namespace Pegasus.Common.Contracts.Instrument.TransferObjects
{
    /// <summary>
    /// Measurement Data Transfer Object from the Instrument Service
    /// </summary>
    public class MeasurementTO
    {
    }

    /// <summary>
    /// Workflow progress Data Transfer Object from the Instrument Service
    /// </summary>
    public class WorkflowProgressTO
    {
    }
}
