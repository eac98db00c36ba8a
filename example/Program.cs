using System;
using System.Text.Json;
using Pegasus.Common.Contracts.AnalysisEngine;
using Pegasus.Common.Contracts.BaseDefinitions;
using Pegasus.Common.Contracts.Instrument.TransferObjects;

namespace AnalysisEngineContracts.Example
{
    /// <summary>
    /// A sender builds two messages and sends them as JSON; a receiver reads them back through their interfaces.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Sends and receives a nucleic acid quantification request and an analysis alert event.
        /// </summary>
        public static void Main()
        {
            var request = new NucleicAcidQuantificationRequestCommand { Factor = 50, MeasurementTO = new MeasurementTO() };
            var alertEvent = new AnalysisAlertEvent { MeasurementId = Guid.NewGuid() };
            var alert = new AnalysisAlertMetaData { MeasurementId = alertEvent.MeasurementId };
            alert.DeconvolutionResults.Add(new DeconvolutionResult { ComponentName = "Protein", CorrectedAbsorbance = 0.42 });
            var contaminants = new AnalysisAlertMetaData
            {
                MeasurementId = alertEvent.MeasurementId,
                MetaDataType = AnalysisMetaDataType.ContaminantsIdentification
            };
            contaminants.DeconvolutionResults.Add(new DeconvolutionResult { ComponentName = "Guanidine HCl", CorrectedAbsorbance = 0.07 });
            alertEvent.AlertMetaDataList.Add(alert);
            alertEvent.AlertMetaDataList.Add(contaminants);

            string requestJson = Send(request);
            string alertJson = Send(alertEvent);

            INucleicAcidQuantificationRequestCommand receivedRequest = JsonSerializer.Deserialize<NucleicAcidQuantificationRequestCommand>(requestJson);
            Console.WriteLine($"Factor: {receivedRequest.Factor}");
            IAnalysisAlertEvent receivedEvent = JsonSerializer.Deserialize<AnalysisAlertEvent>(alertJson);
            foreach (AnalysisAlertMetaData metaData in receivedEvent.AlertMetaDataList)
            {
                foreach (DeconvolutionResult result in metaData.DeconvolutionResults)
                {
                    Console.WriteLine($"{metaData.MetaDataType}: {result.ComponentName}, corrected absorbance {result.CorrectedAbsorbance}");
                }
            }
        }

        /// <summary>
        /// Serializes a message as its concrete type, as a sender holding only its IMessage would, and prints the JSON.
        /// </summary>
        private static string Send(IMessage message)
        {
            string json = JsonSerializer.Serialize(message, message.GetType());
            Console.WriteLine(json);
            return json;
        }
    }
}
