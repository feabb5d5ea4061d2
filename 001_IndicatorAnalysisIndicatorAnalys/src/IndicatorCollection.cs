using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IndicatorAnalysis.Indicators;
using IndicatorAnalysis.IndicatorAnalysisApp;

namespace IndicatorAnalysis.IndicatorDataCalculation
{
	/// <summary>
	/// The indicators of one chart window, as kept in a saved workspace. Each indicator is written
	/// as its display name with its AllParameters strings, and created again from them on reading.
	/// </summary>
	public class IndicatorCollection : IXmlSerializable
	{
		/// <summary>
		/// Indicator types found in the indicator plug-ins
		/// </summary>
		public static Type[] AvailableIndicators;

		private IIndicator[] mIndicators;

		public IndicatorCollection() : this(new IIndicator[0])
		{
		}

		public IndicatorCollection(IIndicator[] indicators)
		{
			mIndicators = indicators;
		}

		public IIndicator[] Indicators
		{
			get { return mIndicators; }
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			List<IIndicator> indicators = new List<IIndicator>();
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if (!isEmpty)
			{
				while (reader.IsStartElement("Indicator"))
				{
					IIndicator ind = (IIndicator)AppHelper.CreateInstance((Type)AppHelper.IndicatorName2Type[reader.GetAttribute("Name")]);
					List<string> parameters = new List<string>();
					bool hasParameters = !reader.IsEmptyElement;
					reader.ReadStartElement("Indicator");
					if (hasParameters)
					{
						while (reader.IsStartElement("Parameter"))
							parameters.Add(reader.ReadElementString("Parameter"));
						reader.ReadEndElement();
					}
					ind.AllParameters = parameters.ToArray();
					indicators.Add(ind);
				}
				reader.ReadEndElement();
			}
			mIndicators = indicators.ToArray();
		}

		public void WriteXml(XmlWriter writer)
		{
			foreach (IIndicator ind in mIndicators)
			{
				writer.WriteStartElement("Indicator");
				writer.WriteAttributeString("Name", (string)AppHelper.Type2IndicatorName[ind.GetType()]);
				foreach (string parameter in ind.AllParameters)
					writer.WriteElementString("Parameter", parameter);
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
