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
    /// Chemometric quantification request
    /// </summary>
    public class ChemometricQuantificationRequestCommand : Message, IChemometricQuantificationRequestCommand
    {
        /// <summary>
        /// Chemometric Method Parameters.
        /// </summary>
        public ChemometricMethodParametersInfo ChemometricMethod { get; set; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
    }

    /// <summary>
    /// Chemometric quantification results events
    /// </summary>
    public class ChemometricQuantificationResultsEvent : Message, IChemometricQuantificationResultsEvent
    {
        /// <summary>
        /// Spectrum Results in string
        /// </summary>
        public string SpectrumResultsInString { get; set; }
        /// <summary>
        /// Method parameter Info
        /// </summary>
        public ChemometricMethodParametersInfo MethodParametersInfo { get; set; }
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
    }

    /// <summary>
    /// Colorimetrics quantification request
    /// </summary>
    public class ColorimetricsQuantificationRequestCommand : Message, IColorimetricsQuantificationRequestCommand
    {
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Colorimetrics Settings
        /// </summary>
        public ColorimetricsSettings ColorimetricsSettings { get; set; }
    }

    /// <summary>
    /// Colorimetrics quantification results events
    /// </summary>
    public class ColorimetricsQuantificationResultsEvent : Message, IColorimetricsQuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
    }

    /// <summary>
    /// Colorimetrics initial standards request
    /// </summary>
    public class ColorimetricsInitialStandardsRequestCommand : Message, IColorimetricsInitialStandardsRequestCommand
    {
        /// <summary>
        /// SampleType
        /// </summary>
        public string SampleType { get; set; }
        /// <summary>
        /// Standard Group Id
        /// </summary>
        public string StandardGroupId { get; set; }
        /// <summary>
        /// Curve Type
        /// </summary>
        public string CurveType { get; set; }
        /// <summary>
        /// Concentrations
        /// </summary>
        public List<double> Concentrations { get; set; }
        /// <summary>
        /// Absourbances
        /// </summary>
        public List<double> Absourbances { get; set; }
    }

    /// <summary>
    /// Colorimetrics initial standard result event
    /// </summary>
    public class ColorimetricsInitialStandardsResultEvent : Message, IColorimetricsInitialStandardsResultEvent
    {
    }

    /// <summary>
    /// Custom method quantification request
    /// </summary>
    public class CustomMethodQuantificationRequestCommand : Message, ICustomMethodQuantificationRequestCommand
    {
        /// <summary>
        /// Custom Method Settings
        /// </summary>
        public CustomMethodSettings CustomMethod { get; set; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
    }

    /// <summary>
    /// Custom method quantification results event
    /// </summary>
    public class CustomMethodQuantificationResultsEvent : Message, ICustomMethodQuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
        /// <summary>
        /// Measurement Parameter Info
        /// </summary>
        public CustomMethodParametersInfo MethodParamInfo { get; set; }
    }

    /// <summary>
    /// Acclaro Identification Request Command
    /// </summary>
    public class AcclaroIdentificationRequestCommand : Message, IAcclaroIdentificationRequestCommand
    {
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO Measurement { get; set; }

        /// <summary>
        /// Workflow Progress
        /// </summary>
        public WorkflowProgressTO WorkflowProgress { get; set; }

        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
    }

    /// <summary>
    /// ProteinA280  Identification Request Command
    /// </summary>
    public class ProteinA280IdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// NucleicAcid  Identification Request Command
    /// </summary>
    public class NucleicAcidIdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// ProteinA205  Identification Request Command
    /// </summary>
    public class ProteinA205IdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// MicroArray  Identification Request Command
    /// </summary>
    public class MicroArrayIdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// ProteinsAndLabels Identification Request Command
    /// </summary>
    public class ProteinsAndLabelsIdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// ProteinBCA Identification Request Command
    /// </summary>
    public class ProteinBCAIdentificationRequestCommand : AcclaroIdentificationRequestCommand
    {
    }

    /// <summary>
    /// Analysis alert meta data
    /// </summary>
    public class AnalysisAlertMetaData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AnalysisAlertMetaData()
        {
            // Every collection and the nested metadata object start non-null, so a consumer can
            // add alerts, deconvolution entries or extra results straight away without first
            // checking for null. A deserializer that writes null over a property still leaves it
            // null, so code reading a received message cannot rely on these defaults alone.
            WibMetaData = new WibResultMetaData();
            // Values are typed as object, so whatever reads a received copy must cast each entry
            // itself. The keys are free strings, and neither the sender nor the receiver can rely
            // on a fixed set of them being present.
            AdditionalResults = new Dictionary<string, object>();
            // An empty list is the normal state for an alert that carries no deconvolution detail.
            // It does not mean the deconvolution failed.
            DeconvolutionResults = new List<DeconvolutionResult>();
            // New metadata is tagged as an analysis alert by default. A producer building
            // contaminant or DNA/RNA identification metadata has to overwrite this value, or the
            // receiver will read the entry as a plain alert.
            MetaDataType = AnalysisMetaDataType.AnalysisAlert;
        }
        /// <summary>
        /// Unique identifier for Sample entity
        /// </summary>
        public Guid ReplicateGroupId { get; set; }
        /// <summary>
        /// UniqueIdentifier for Result entity
        /// </summary>
        public Guid MeasurementId { get; set; }
        /// <summary>
        /// MetaData Type
        /// </summary>
        public AnalysisMetaDataType MetaDataType { get; set; }
        /// <summary>
        /// WIB meta data
        /// </summary>
        public WibResultMetaData WibMetaData { get; set; }
        /// <summary>
        /// DeconvolutionResults
        /// </summary>
        public List<DeconvolutionResult> DeconvolutionResults { get; set; }
        /// <summary>
        /// Additional results
        /// </summary>
        public Dictionary<string, object> AdditionalResults { get; set; }
    }

    /// <summary>
    /// DeconvolutionResult
    /// </summary>
    public class DeconvolutionResult
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeconvolutionResult()
        {
            // Spectra and Results are keyed by free strings with object values, so sender and
            // receiver must agree on the key names and value types outside this class. A missing
            // key simply means that item was not reported.
            Spectra = new Dictionary<string, object>();
            // Results starts empty rather than null, so an entry with no computed results still
            // serializes as an empty map.
            Results = new Dictionary<string, object>();
            // HelpLevels starts empty, and HelpStatus is left null. An entry with no help
            // information therefore carries an empty list next to a null status string, and
            // readers should handle both.
            HelpLevels = new List<WibHelpLevel>();
        }
        /// <summary>
        /// MeasurementId
        /// </summary>
        public Guid MeasurementId { get; set; }
        /// <summary>
        /// ComponentName
        /// </summary>
        public string ComponentName { get; set; }
        /// <summary>
        /// Spectra
        /// </summary>
        public Dictionary<string, object> Spectra { get; set; }
        /// <summary>
        /// Results
        /// </summary>
        public Dictionary<string, object> Results { get; set; }
        /// <summary>
        /// HelpStatus
        /// </summary>
        public string HelpStatus { get; set; }
        /// <summary>
        /// HelpLevels
        /// </summary>
        public List<WibHelpLevel> HelpLevels { get; set; }
        /// <summary>
        /// AnalysisType
        /// </summary>
        public string AnalysisType { get; set; }
        /// <summary>
        /// CorrectedAbsorbance
        /// </summary>
        public double CorrectedAbsorbance { get; set; }
    }

    /// <summary>
    /// Analysis Alert Event
    /// </summary>
    public class AnalysisAlertEvent : Message, IAnalysisAlertEvent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AnalysisAlertEvent()
        {
            // The alert list starts empty, so an event raised with no alerts still carries an
            // empty list rather than null. The interface exposes it as an IList without a setter,
            // so code that holds only the interface can add items but cannot swap in a new list.
            AlertMetaDataList = new List<AnalysisAlertMetaData>();
        }
        /// <summary>
        /// Unique identifier for ReplicateGroup entity
        /// </summary>
        public Guid ReplicateGroupId { get; set; }
        /// <summary>
        /// UniqueIdentifier for entity
        /// </summary>
        public Guid MeasurementId { get; set; }
        /// <summary>
        /// Measurement
        /// </summary>
        public MeasurementTO Measurement { get; set; }
        /// <summary>
        /// Alert meta data list
        /// </summary>
        public IList<AnalysisAlertMetaData> AlertMetaDataList { get; set; }
    }

    /// <summary>
    /// Analysis MetaData Type
    /// </summary>
    public enum AnalysisMetaDataType
    {
        /// <summary>
        /// An analysis type of Analysis Alert
        /// </summary>
        AnalysisAlert,
        /// <summary>
        /// An analysis type of Contaminants Identification
        /// </summary>
        ContaminantsIdentification,
        /// <summary>
        /// An analysis type of Dna Rna Identification
        /// </summary>
        DnaRnaIdentification
    }

    /// <summary>
    /// Measurement deconvolution update command
    /// </summary>
    public class MeasurementDeconUpdateCommand : UserCommand, IMeasurementDeconUpdateCommand
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MeasurementDeconUpdateCommand()
        {
            // Entries are keyed by string, so adding the same key twice with Add throws, while
            // writing through the indexer replaces the earlier entry. Each key can hold one
            // deconvolution result only.
            AnalysisResults = new Dictionary<string, DeconvolutionResult>();
            // This is a concrete List with a public setter, unlike the IList on
            // AnalysisAlertEvent. Alert metadata copied from an event has to be turned into a List
            // before it can be assigned here.
            AlertMetaDataList = new List<AnalysisAlertMetaData>();
        }
        /// <summary>
        /// AlertMetaData
        /// </summary>
        public List<AnalysisAlertMetaData> AlertMetaDataList { get; set; }

        /// <summary>
        /// Unique identifier for the Measurement entity
        /// </summary>
        public Guid MeasurementId { get; set; }
        /// <summary>
        /// Analysis Results
        /// </summary>
        public Dictionary<string, DeconvolutionResult> AnalysisResults { get; set; }
    }

    /// <summary>
    /// MicroArray Quantification Request
    /// </summary>
    public class MicroArrayQuantificationRequestCommand : Message, IMicroArrayQuantificationRequestCommand
    {
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// MicroArray Settings
        /// </summary>
        public MicroArraySettings MicroArraySettings { get; set; }
    }

    /// <summary>
    /// MicroArray quantification results event
    /// </summary>
    public class MicroArrayQuantificationResultsEvent : Message, IMicroArrayQuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
        /// <summary>
        /// Dye1
        /// </summary>
        public DyeInfo Dye1 { get; set; }
        /// <summary>
        /// Dye2
        /// </summary>
        public DyeInfo Dye2 { get; set; }
    }

    /// <summary>
    /// Nucleic acid quantification request
    /// </summary>
    public class NucleicAcidQuantificationRequestCommand : Message, INucleicAcidQuantificationRequestCommand
    {
        /// <summary>
        /// Nucleic acid conversion factor.
        /// </summary>
        public double Factor { get; set; }
        /// <summary>
        /// Measure Data Transfer Object from the InstrumentService.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
    }

    /// <summary>
    /// Nucleic acid quantification results events
    /// </summary>
    public class NucleicAcidQuantificationResultsEvent : Message, INucleicAcidQuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
    }

    /// <summary>
    /// Protein A205 quantification request
    /// </summary>
    public class ProteinA205QuantificationRequestCommand : Message, IProteinA205QuantificationRequestCommand
    {
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Sample Type
        /// </summary>
        public string SampleType { get; set; }
        /// <summary>
        /// Extinction coefficient
        /// </summary>
        public string ExtCoef { get; set; }
    }

    /// <summary>
    /// ProteinA205 quantification results events
    /// </summary>
    public class ProteinA205QuantificationResultsEvent : Message, IProteinA205QuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
    }

    /// <summary>
    /// Protein A280 quantification request
    /// </summary>
    public class ProteinA280QuantificationRequestCommand : Message, IProteinA280QuantificationRequestCommand
    {
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Sample Type
        /// </summary>
        public string SampleType { get; set; }
        /// <summary>
        /// E1000
        /// </summary>
        public string E1000 { get; set; }
        /// <summary>
        /// MW
        /// </summary>
        public string MW { get; set; }
        /// <summary>
        /// Extinction Coefficient
        /// </summary>
        public string ExtCoef { get; set; }
    }

    /// <summary>
    /// ProteinA280 quantification results events
    /// </summary>
    public class ProteinA280QuantificationResultsEvent : Message, IProteinA280QuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
    }

    /// <summary>
    /// ProteinsAndLabels quantification request
    /// </summary>
    public class ProteinsAndLabelsQuantificationRequestCommand : Message, IProteinsAndLabelsQuantificationRequestCommand
    {
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Proteins And Labels Settings
        /// </summary>
        public ProteinsAndLabelsSettings ProteinsAndLabelsSettings { get; set; }
    }

    /// <summary>
    /// ProteinsAndLabels quantification results events
    /// </summary>
    public class ProteinsAndLabelsQuantificationResultsEvent : Message, IProteinsAndLabelsQuantificationResultsEvent
    {
        /// <summary>
        /// Quantification Results.
        /// </summary>
        public Dictionary<string, object> QuantResults { get; set; }
        /// <summary>
        /// Measurement Data Transfer Object from the Instrument Service.
        /// </summary>
        public MeasurementTO MeasurementTO { get; set; }
        /// <summary>
        /// Errors.
        /// </summary>
        public List<string> Errors { get; set; }
    }
}
