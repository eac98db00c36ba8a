using System;
using System.Collections.Generic;
using DataStorage.Schema;
using DataStorage.SharedObjects;
using Pegasus.Common.Contracts.BaseDefinitions;
using Pegasus.Common.Contracts.Instrument.TransferObjects;
using Pegasus.Common.Contracts.MeasureEngine;

namespace Pegasus.Common.Contracts.AnalysisEngine
{
    /// <summary>
    /// ChemometricQuantificationRequestCommand
    /// </summary>
    public interface IChemometricQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Chemometric Method Settings.
        /// </summary>
        ChemometricMethodParametersInfo ChemometricMethod { get; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// ChemometricQuantificationResultsEvent
    /// </summary>
    public interface IChemometricQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Spectrum Results in string
        /// </summary>
        string SpectrumResultsInString { get; set; }
        /// <summary>
        /// Chemometric Parameter Info
        /// </summary>
        ChemometricMethodParametersInfo MethodParametersInfo { get; set; }
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// Colorimetrics quantification request
    /// </summary>
    public interface IColorimetricsQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Colorimetrics Settings
        /// </summary>
        ColorimetricsSettings ColorimetricsSettings { get; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// Colorimetrics quantification results events
    /// </summary>
    public interface IColorimetricsQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
    }

    /// <summary>
    /// Colorimetrics initial standards request
    /// </summary>
    public interface IColorimetricsInitialStandardsRequestCommand : IMessage
    {
        /// <summary>
        /// SampleType
        /// </summary>
        string SampleType { get; }
        /// <summary>
        /// Standard Group Id
        /// </summary>
        string StandardGroupId { get; }
        /// <summary>
        /// CurveType
        /// </summary>
        string CurveType { get; }
        /// <summary>
        /// Concentrations
        /// </summary>
        List<double> Concentrations { get; }
        /// <summary>
        /// Absourbances
        /// </summary>
        List<double> Absourbances { get; }
    }

    /// <summary>
    /// Colorimetrics initial standards result event
    /// </summary>
    public interface IColorimetricsInitialStandardsResultEvent : IMessage
    {
    }

    /// <summary>
    /// Custom method quantification request
    /// </summary>
    public interface ICustomMethodQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Custom Method Settings
        /// </summary>
        CustomMethodSettings CustomMethod { get; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// Custom method quantification results event
    /// </summary>
    public interface ICustomMethodQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
        /// <summary>
        /// Custom Method Parameters Info
        /// </summary>
        CustomMethodParametersInfo MethodParamInfo { get; set; }
    }

    /// <summary>
    /// Acclaro Identification Request
    /// </summary>
    public interface IAcclaroIdentificationRequestCommand : IMessage
    {
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO Measurement { get; }

        /// <summary>
        /// Workflow progress
        /// </summary>
        WorkflowProgressTO WorkflowProgress { get; }

        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
    }

    /// <summary>
    /// Analysis alert event
    /// </summary>
    public interface IAnalysisAlertEvent : IMessage
    {
        /// <summary>
        /// Unique identifier for Measurement entity
        /// </summary>
        Guid MeasurementId { get; }
        /// <summary>
        /// UniqueIdentifier for ReplicateGroup entity
        /// </summary>
        Guid ReplicateGroupId { get; }
        /// <summary>
        /// Alert meta data list
        /// </summary>
        IList<AnalysisAlertMetaData> AlertMetaDataList { get; }
        /// <summary>
        /// Measurement
        /// </summary>
        MeasurementTO Measurement { get; }
    }

    /// <summary>
    /// Measurement deconvolution update command
    /// </summary>
    public interface IMeasurementDeconUpdateCommand : IUserCommand
    {
        /// <summary>
        /// Unique identifier for the Measurement entity
        /// </summary>
        System.Guid MeasurementId { get; set; }
        /// <summary>
        /// Alert Meta Data
        /// </summary>
        List<AnalysisAlertMetaData> AlertMetaDataList { get; set; }
        /// <summary>
        /// Analysis Results.
        /// </summary>
        Dictionary<string, DeconvolutionResult> AnalysisResults { get; set; }
    }

    /// <summary>
    /// MicroArray quantification request
    /// </summary>
    public interface IMicroArrayQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// MicroArray Settings
        /// </summary>
        MicroArraySettings MicroArraySettings { get; set; }
    }

    /// <summary>
    /// MicroArray quantification results events
    /// </summary>
    public interface IMicroArrayQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Measurement Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
        /// <summary>
        /// Dye1
        /// </summary>
        DyeInfo Dye1 { get; }
        /// <summary>
        /// Dye2
        /// </summary>
        DyeInfo Dye2 { get; }
    }

    /// <summary>
    /// Nucleic acid quantification request
    /// </summary>
    public interface INucleicAcidQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Nucleic acid conversion factor.
        /// </summary>
        double Factor { get; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// Nucleic acid quantification results events
    /// </summary>
    public interface INucleicAcidQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
    }

    /// <summary>
    /// Protein A205 quantification request
    /// </summary>
    public interface IProteinA205QuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Sample Type
        /// </summary>
        string SampleType { get; set; }
        /// <summary>
        /// Extinction coefficient
        /// </summary>
        string ExtCoef { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// ProteinA205 quantification results events
    /// </summary>
    public interface IProteinA205QuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
    }

    /// <summary>
    /// Protein A280 quantification request
    /// </summary>
    public interface IProteinA280QuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// Sample Type
        /// </summary>
        string SampleType { get; set; }
        /// <summary>
        /// E1000
        /// </summary>
        string E1000 { get; set; }
        /// <summary>
        /// MW
        /// </summary>
        string MW { get; set; }
        /// <summary>
        /// Extinction Coefficient
        /// </summary>
        string ExtCoef { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// ProteinA280 quantification results events
    /// </summary>
    public interface IProteinA280QuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
    }

    /// <summary>
    /// ProteinsAndLabels quantification request
    /// </summary>
    public interface IProteinsAndLabelsQuantificationRequestCommand : IMessage
    {
        /// <summary>
        /// ProteinsAndLabels Settings
        /// </summary>
        ProteinsAndLabelsSettings ProteinsAndLabelsSettings { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
    }

    /// <summary>
    /// ProteinsAndLabels quantification results events
    /// </summary>
    public interface IProteinsAndLabelsQuantificationResultsEvent : IMessage
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        Dictionary<string, object> QuantResults { get; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        MeasurementTO MeasurementTO { get; }
        /// <summary>
        /// Errors.
        /// </summary>
        List<string> Errors { get; }
    }
}
