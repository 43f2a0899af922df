/*
 * Implements a closure that follows the same flow as the dwCallback map. It checks the subject for
 * the functor z112777 with two arguments and binds the first argument to z112773. It then hands
 * that argument to z112779 and pairs the result with the constant z115059 for the final z112763
 * call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_OVLY_WINDOW_PARMS_hWnd : ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_WINDOW_PARMS_hWnd(Environment env)  : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return mainPath_0(newEnv, globals);
		}
		/// <summary>
		/// The subject is the head of the value bound to m12756, and the signatures are tried
		/// against it in order. The first signature to succeed determines the result: a reduction,
		/// Compound.nil, or Globals.FALSE when neither matches.
		/// </summary>
		public Flowable mainPath_0(Environment env, Globals globals)
		{
			Sexp self = env.lookupVariable(Symbols.xxxx.m12756).getHead();
			Flowable multipleParent = null;
			Frame cframe = PairFrame.nil;
			if ((multipleParent = matchSignature_0(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) multipleParent.getHead());
				return reduceSuccess_0(env, globals);
			}
			else if ((multipleParent = matchSignature_1(self, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) multipleParent.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// This signature is the fallback for subjects that lack the functor or the two arguments;
		/// it returns the frame it receives untouched.
		/// </summary>
		public Flowable matchSignature_1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable reduceSuccess_0(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m15582).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The constant z115059 is the only value that distinguishes this result from the
			// dwCallback variant. The first item in the list is z112779 applied to the bound
			// argument.
			return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Symbols.xxxxx.z115059.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable matchSignature_0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check replaces exp with the checked expression. Only that expression's
			// cdr, the argument list, is passed on to bindVars_0.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
				return bindVars_0(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindVars_0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The arity must be exactly 2. With (z112777 x y), x is bound to z112773 and y to
			// m12774, in that order.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
