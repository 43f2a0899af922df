using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Pieces of AmbClosure that its callers name and no piece declares.
	/// </summary>
	public partial class AmbClosure
	{
		// Labels 22, 25 and 28 (filters) and 23, 26 (segment resumes) of call in Rules/AmbClosure.cs:
		// no piece builds a continuation or promise with these labels, so the matcher they belonged
		// to is not in the sources. The filters reject (FALSE), the resumes find no match.
		public Flowable m44638(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		public Flowable z144663(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		public Flowable m44688(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		public Flowable m44642(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable z144667(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The part CombineAmbResults splices (appendFunc) in front of the m44224 form inside its
		/// z144081 call. Its rewrite is not in the sources, so it contributes nothing: the empty list.
		/// </summary>
		public Flowable m44616(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	}
}
