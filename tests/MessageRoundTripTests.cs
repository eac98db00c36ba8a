/*
 * Exercises each analysis-engine contract by sending it through System.Text.Json and reading it
 * back through its interface, checking that every value set by the sender survives the trip. Test
 * methods build messages, pass each one to the private Send helper and assert on the deserialized
 * copy. Quantification pairs come from QuantificationPairs, which uses Pair to turn a strongly
 * typed assertion into a delegate the theory can call with plain IMessage arguments. QuantResults,
 * Errors and NewAlertEvent build fresh sample data on each call, and the AssertQuantResults
 * overloads check it against those same literals after the trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using DataStorage.Schema;
using DataStorage.SharedObjects;
using Pegasus.Common.Contracts.AnalysisEngine;
using Pegasus.Common.Contracts.BaseDefinitions;
using Pegasus.Common.Contracts.Instrument.TransferObjects;
using Xunit;

namespace AnalysisEngineContracts.Tests
{
    /// <summary>
    /// Each message is built by a sender, sent through System.Text.Json as its concrete type and read back
    /// by a receiver through its contract's interface.
    /// </summary>
    public class MessageRoundTripTests
    {
        /// <summary>
        /// Quantification request and results pairs, each with what the receiver must read back.
        /// </summary>
        public static IEnumerable<object[]> QuantificationPairs()
        {
            // Each Pair call infers its type arguments from the lambda's parameter types, so the
            // casts done later in Pair must match the messages passed in the first two arguments.
            yield return Pair(
                new ChemometricQuantificationRequestCommand { ChemometricMethod = new ChemometricMethodParametersInfo(), MeasurementTO = new MeasurementTO() },
                new ChemometricQuantificationResultsEvent { SpectrumResultsInString = "260:1.02;280:0.55", MethodParametersInfo = new ChemometricMethodParametersInfo(), QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO() },
                (IChemometricQuantificationRequestCommand request, IChemometricQuantificationResultsEvent results) =>
                {
                    // The spectrum string is compared literally, so any change to its text in the
                    // sender must be repeated here.
                    Assert.Equal("260:1.02;280:0.55", results.SpectrumResultsInString);
                    // The settings and transfer objects carry no properties, so a round trip turns
                    // each into an empty JSON object and back into a new instance; only their
                    // presence can be checked.
                    Assert.All(new object[] { request.ChemometricMethod, request.MeasurementTO, results.MethodParametersInfo, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new ColorimetricsQuantificationRequestCommand { ColorimetricsSettings = new ColorimetricsSettings(), MeasurementTO = new MeasurementTO() },
                new ColorimetricsQuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors() },
                (IColorimetricsQuantificationRequestCommand request, IColorimetricsQuantificationResultsEvent results) =>
                {
                    Assert.All(new object[] { request.ColorimetricsSettings, request.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new ColorimetricsInitialStandardsRequestCommand { SampleType = "BCA", StandardGroupId = "G1", CurveType = "Linear", Concentrations = new List<double> { 0.5, 1.0, 2.0 }, Absourbances = new List<double> { 0.12, 0.25, 0.49 } },
                new ColorimetricsInitialStandardsResultEvent(),
                (IColorimetricsInitialStandardsRequestCommand request, IColorimetricsInitialStandardsResultEvent results) =>
                {
                    // The results event for initial standards is sent with no values set, so this
                    // pair mainly checks the request's strings and both number lists, compared
                    // element by element in order.
                    Assert.Equal(new[] { "BCA", "G1", "Linear" }, new[] { request.SampleType, request.StandardGroupId, request.CurveType });
                    Assert.Equal(new List<double> { 0.5, 1.0, 2.0 }, request.Concentrations);
                    Assert.Equal(new List<double> { 0.12, 0.25, 0.49 }, request.Absourbances);
                    Assert.NotNull(results);
                });
            yield return Pair(
                new CustomMethodQuantificationRequestCommand { CustomMethod = new CustomMethodSettings(), MeasurementTO = new MeasurementTO() },
                new CustomMethodQuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MethodParamInfo = new CustomMethodParametersInfo() },
                (ICustomMethodQuantificationRequestCommand request, ICustomMethodQuantificationResultsEvent results) =>
                {
                    Assert.All(new object[] { request.CustomMethod, request.MeasurementTO, results.MethodParamInfo }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            // The two dye objects are separate instances, so each is checked on its own for being
            // present after the trip.
            yield return Pair(
                new MicroArrayQuantificationRequestCommand { MicroArraySettings = new MicroArraySettings(), MeasurementTO = new MeasurementTO() },
                new MicroArrayQuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO(), Dye1 = new DyeInfo(), Dye2 = new DyeInfo() },
                (IMicroArrayQuantificationRequestCommand request, IMicroArrayQuantificationResultsEvent results) =>
                {
                    Assert.All(new object[] { request.MicroArraySettings, request.MeasurementTO, results.Dye1, results.Dye2, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new NucleicAcidQuantificationRequestCommand { Factor = 50, MeasurementTO = new MeasurementTO() },
                new NucleicAcidQuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO() },
                (INucleicAcidQuantificationRequestCommand request, INucleicAcidQuantificationResultsEvent results) =>
                {
                    Assert.Equal(50, request.Factor);
                    Assert.All(new object[] { request.MeasurementTO, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new ProteinA205QuantificationRequestCommand { SampleType = "Scopes", ExtCoef = "31", MeasurementTO = new MeasurementTO() },
                new ProteinA205QuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO() },
                (IProteinA205QuantificationRequestCommand request, IProteinA205QuantificationResultsEvent results) =>
                {
                    // Extinction coefficient and sample type are strings, so they are compared as
                    // text rather than as numbers.
                    Assert.Equal(new[] { "Scopes", "31" }, new[] { request.SampleType, request.ExtCoef });
                    Assert.All(new object[] { request.MeasurementTO, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new ProteinA280QuantificationRequestCommand { SampleType = "MW and e", E1000 = "1.0", MW = "66.4", ExtCoef = "43824", MeasurementTO = new MeasurementTO() },
                new ProteinA280QuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO() },
                (IProteinA280QuantificationRequestCommand request, IProteinA280QuantificationResultsEvent results) =>
                {
                    // All four A280 parameters are strings, so one array comparison checks them in
                    // the order they were set.
                    Assert.Equal(new[] { "MW and e", "1.0", "66.4", "43824" }, new[] { request.SampleType, request.E1000, request.MW, request.ExtCoef });
                    Assert.All(new object[] { request.MeasurementTO, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
            yield return Pair(
                new ProteinsAndLabelsQuantificationRequestCommand { ProteinsAndLabelsSettings = new ProteinsAndLabelsSettings(), MeasurementTO = new MeasurementTO() },
                new ProteinsAndLabelsQuantificationResultsEvent { QuantResults = QuantResults(), Errors = Errors(), MeasurementTO = new MeasurementTO() },
                (IProteinsAndLabelsQuantificationRequestCommand request, IProteinsAndLabelsQuantificationResultsEvent results) =>
                {
                    Assert.All(new object[] { request.ProteinsAndLabelsSettings, request.MeasurementTO, results.MeasurementTO }, Assert.NotNull);
                    AssertQuantResults(results.QuantResults, results.Errors);
                });
        }

        /// <summary>
        /// A quantification request and its results event arrive with the values they were sent with.
        /// </summary>
        [Theory]
        [MemberData(nameof(QuantificationPairs))]
        public void QuantificationRequestAndResultsArriveAsSent(IMessage request, IMessage results, Action<IMessage, IMessage> assertReceived)
        {
            // Request and results travel in separate round trips; the assertion delegate then sees
            // both received copies together.
            assertReceived(Send(request), Send(results));
        }

        /// <summary>
        /// The identification request and each assay's subclass arrive as their own type with their values.
        /// </summary>
        [Fact]
        public void IdentificationRequestsArriveAsSentForEveryAssay()
        {
            // The array is typed as the base command so every assay subclass fits, while each
            // element keeps its own runtime type for the round trip.
            var sent = new AcclaroIdentificationRequestCommand[]
            {
                new AcclaroIdentificationRequestCommand(), new ProteinA280IdentificationRequestCommand(),
                new NucleicAcidIdentificationRequestCommand(), new ProteinA205IdentificationRequestCommand(),
                new MicroArrayIdentificationRequestCommand(), new ProteinsAndLabelsIdentificationRequestCommand(),
                new ProteinBCAIdentificationRequestCommand()
            };
            foreach (AcclaroIdentificationRequestCommand command in sent)
            {
                // The shared properties are set inside the loop so that every subclass is sent
                // with the same measurement, progress and quantification data.
                command.Measurement = new MeasurementTO();
                command.WorkflowProgress = new WorkflowProgressTO();
                command.QuantResults = QuantResults();

                IMessage received = Send(command);

                // Send deserializes using the sent object's runtime type, so an exact type match
                // confirms that the subclass, not the base class, was rebuilt.
                Assert.IsType(command.GetType(), received);
                // This cast expects every received subclass to be usable through the base
                // command's interface.
                var request = (IAcclaroIdentificationRequestCommand)received;
                Assert.All(new object[] { request.Measurement, request.WorkflowProgress }, Assert.NotNull);
                AssertQuantResults(request.QuantResults);
            }
        }

        /// <summary>
        /// An alert event's metadata arrive with their types, deconvolution results and additional results.
        /// </summary>
        [Fact]
        public void AnalysisAlertEventArrivesWithEachAlertsType()
        {
            AnalysisAlertEvent sent = NewAlertEvent();

            // One round trip covers the nested metadata list, its deconvolution results and its
            // additional results at once.
            var received = (IAnalysisAlertEvent)Send(sent);

            Assert.Equal(sent.MeasurementId, received.MeasurementId);
            Assert.Equal(sent.ReplicateGroupId, received.ReplicateGroupId);
            Assert.NotNull(received.Measurement);
            // The first alert sets no MetaDataType while the second sets
            // ContaminantsIdentification, and the expected pair must follow the order the list was
            // filled in.
            Assert.Equal(new[] { AnalysisMetaDataType.AnalysisAlert, AnalysisMetaDataType.ContaminantsIdentification },
                received.AlertMetaDataList.Select(alert => alert.MetaDataType));
            AnalysisAlertMetaData alert = received.AlertMetaDataList[0];
            Assert.Equal(sent.MeasurementId, alert.MeasurementId);
            Assert.NotNull(alert.WibMetaData);
            // DeconvolutionResult is a concrete type, so names and absorbances come back typed and
            // keep their insertion order of Protein then DNA.
            Assert.Equal(new[] { "Protein", "DNA" }, alert.DeconvolutionResults.Select(result => result.ComponentName));
            Assert.Equal(new[] { 0.42, 0.18 }, alert.DeconvolutionResults.Select(result => result.CorrectedAbsorbance));
            // AdditionalResults holds object values, which System.Text.Json reads back as
            // JsonElement, so each value is cast and read with the matching getter.
            Assert.Equal(1.85, ((JsonElement)alert.AdditionalResults["Ratio260To280"]).GetDouble());
            Assert.Equal("High", ((JsonElement)alert.AdditionalResults["Confidence"]).GetString());
            // Single also asserts that the contaminants metadata holds exactly one result.
            DeconvolutionResult contaminant = received.AlertMetaDataList[1].DeconvolutionResults.Single();
            Assert.Equal("Guanidine HCl", contaminant.ComponentName);
            Assert.Equal(0.07, contaminant.CorrectedAbsorbance);
        }

        /// <summary>
        /// A deconvolution update built from a received alert event arrives keyed by component name.
        /// </summary>
        [Fact]
        public void DeconUpdateCommandBuiltFromReceivedAlertEventArrivesAsSent()
        {
            // The update is built from a received event, so it carries data that has already made
            // one round trip.
            var alertEvent = (IAnalysisAlertEvent)Send(NewAlertEvent());
            var command = new MeasurementDeconUpdateCommand
            {
                MeasurementId = alertEvent.MeasurementId,
                AlertMetaDataList = alertEvent.AlertMetaDataList.ToList()
            };
            // SelectMany walks the alerts in order, giving Protein and DNA from the first alert,
            // then Guanidine HCl from the second.
            foreach (DeconvolutionResult result in alertEvent.AlertMetaDataList.SelectMany(alert => alert.DeconvolutionResults))
            {
                // The three component names are distinct across both alerts, so each Add gets its
                // own key.
                command.AnalysisResults.Add(result.ComponentName, result);
            }

            var received = (IMeasurementDeconUpdateCommand)Send(command);

            Assert.Equal(alertEvent.MeasurementId, received.MeasurementId);
            Assert.Equal(new[] { AnalysisMetaDataType.AnalysisAlert, AnalysisMetaDataType.ContaminantsIdentification },
                received.AlertMetaDataList.Select(alert => alert.MetaDataType));
            // The expected key order is the order the results were added in the loop above.
            Assert.Equal(new[] { "Protein", "DNA", "Guanidine HCl" }, received.AnalysisResults.Keys);
            Assert.Equal(0.18, received.AnalysisResults["DNA"].CorrectedAbsorbance);
            Assert.Equal(0.07, received.AnalysisResults["Guanidine HCl"].CorrectedAbsorbance);
        }

        /// <summary>
        /// Serializing with the runtime type, not the declared IMessage, writes the subclass's own
        /// properties; deserializing with the same type rebuilds that subclass.
        /// </summary>
        private static IMessage Send(IMessage message)
        {
            string json = JsonSerializer.Serialize(message, message.GetType());
            return (IMessage)JsonSerializer.Deserialize(json, message.GetType());
        }

        /// <summary>
        /// The returned array matches the theory's parameters: request, results and an assertion
        /// taking IMessage that casts both to the types the typed lambda expects.
        /// </summary>
        private static object[] Pair<TRequest, TResults>(IMessage request, IMessage results, Action<TRequest, TResults> assertReceived)
        {
            // The casts run when the theory calls the delegate, so a request and results passed in
            // the wrong order fail with an invalid cast inside the test.
            return new object[] { request, results, (Action<IMessage, IMessage>)((r, e) => assertReceived((TRequest)r, (TResults)e)) };
        }

        private static Dictionary<string, object> QuantResults()
        {
            // A new dictionary on each call keeps messages from sharing one mutable instance; a
            // double and a string cover both value kinds read back as JsonElement.
            return new Dictionary<string, object> { { "Concentration", 12.5 }, { "Unit", "ng/uL" } };
        }

        private static List<string> Errors()
        {
            // The same literals are rebuilt on each call, which lets AssertQuantResults call this
            // method again to get the expected list.
            return new List<string> { "Saturated", "Baseline drift" };
        }

        private static void AssertQuantResults(Dictionary<string, object> quantResults, List<string> errors)
        {
            AssertQuantResults(quantResults);
            // List of strings deserializes as strings, so the lists are compared element by
            // element with their order kept.
            Assert.Equal(Errors(), errors);
        }

        private static void AssertQuantResults(Dictionary<string, object> quantResults)
        {
            // Concentration was sent as 12.5 and Unit as ng/uL; both come back as JsonElement
            // because the dictionary's values are declared as object.
            Assert.Equal(12.5, ((JsonElement)quantResults["Concentration"]).GetDouble());
            Assert.Equal("ng/uL", ((JsonElement)quantResults["Unit"]).GetString());
        }

        private static AnalysisAlertEvent NewAlertEvent()
        {
            // New GUIDs are made per call, so tests compare received IDs against the sent event
            // rather than fixed values.
            var alertEvent = new AnalysisAlertEvent { MeasurementId = Guid.NewGuid(), ReplicateGroupId = Guid.NewGuid(), Measurement = new MeasurementTO() };
            // Only the first metadata entry copies the event's MeasurementId, and only that
            // entry's ID is checked after the trip.
            var alert = new AnalysisAlertMetaData { MeasurementId = alertEvent.MeasurementId };
            alert.DeconvolutionResults.Add(new DeconvolutionResult { ComponentName = "Protein", CorrectedAbsorbance = 0.42 });
            alert.DeconvolutionResults.Add(new DeconvolutionResult { ComponentName = "DNA", CorrectedAbsorbance = 0.18 });
            alert.AdditionalResults.Add("Ratio260To280", 1.85);
            alert.AdditionalResults.Add("Confidence", "High");
            // Contaminants metadata carries one result and no additional results, which is what
            // the single-result checks in the tests rely on.
            var contaminants = new AnalysisAlertMetaData { MetaDataType = AnalysisMetaDataType.ContaminantsIdentification };
            contaminants.DeconvolutionResults.Add(new DeconvolutionResult { ComponentName = "Guanidine HCl", CorrectedAbsorbance = 0.07 });
            alertEvent.AlertMetaDataList.Add(alert);
            alertEvent.AlertMetaDataList.Add(contaminants);
            return alertEvent;
        }
    }
}
