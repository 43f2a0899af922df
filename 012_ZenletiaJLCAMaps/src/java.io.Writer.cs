/*
 * Maps any expression to one fixed result: apply binds the argument list to z126721 with
 * MUtils.mmpat, and applyRules tries matchType, then matchFallback. Neither matcher inspects the
 * expression, so the outcome depends only on whether the frame passed in differs from
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using PH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class java_io_Writer : ClosureAtom
	{
		public java_io_Writer(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(PH.xxxx.z126721, args, this.env);
			return applyRules(env, globals);
		}
		public Flowable applyRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(PH.xxxx.z126721).getHead();
			Flowable foo = null;
			Frame cframe = PairFrame.nil;
			if((foo=matchType(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)foo.getHead());
				// The result ignores the input: z126725 is applied to a one-element list holding
				// the constant z120909.
				return env.lookupVariable(PH.xxxx.z126725).apply(((Sexp)PH.xxxxx.z120909).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals);
			}
			else if((foo=matchFallback(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)foo.getHead());
				// Reached only when matchType returns the empty stream, which yields Compound.nil.
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Accepts any expression and returns the frame unchanged, so no variables are bound for
		/// the rule above.
		/// </summary>
		public Flowable matchType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
