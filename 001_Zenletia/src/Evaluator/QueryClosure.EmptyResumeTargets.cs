using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Targets of the resume labels 34 to 37 (see call in QueryClosure.cs). No piece of this class
	/// builds a promise or continuation with these labels, so the matcher they belonged to is not
	/// in the sources; each answers as a matcher that finds no match.
	/// </summary>
	public partial class QueryClosure
	{
		public Flowable m8534(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable m8520(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable z18519(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable m8518(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
