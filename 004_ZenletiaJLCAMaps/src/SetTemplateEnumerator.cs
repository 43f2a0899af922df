/*
 * Two closures for the Kablok evaluator that branch on the shape of one argument. Each apply runs
 * MUtils.mmpat with xxxx.m5618, the caller's args and the closure's env. evaluate then takes the
 * head of the value bound to xxxx.m5618 and offers it to match methods in a fixed order, each
 * starting from the empty PairFrame.nil. A match method rejects by returning
 * KStream.theEmptyStream; otherwise the head of its result is a frame that is adjoined to env
 * before that branch runs. If no case matches, evaluate returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// matchFirstCase returns the frame it receives, PairFrame.nil, so the first branch runs
	/// whenever that object is not KStream.theEmptyStream.
	/// </summary>
	public class com_ms_util_SetTemplateEnumerator : ClosureAtom
	{
		public com_ms_util_SetTemplateEnumerator (Environment env) : base (env)
		{
		}

		/// <summary>
		/// evaluate looks up xxxx.m5618 in the environment that mmpat returns, so the pattern step
		/// must come first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			return evaluate(env1, globals);
		}

		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp head;
			Flowable temp_out;
			Frame b;
			// The comparison is by reference, so any result other than KStream.theEmptyStream
			// counts as a match. The head of that result holds the bindings the branch can see.
			if ((object)KStream.theEmptyStream != (object)(temp_out = matchFirstCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				// Calls the closure bound to xxxx.m6654 with an empty argument list and returns
				// its result unchanged.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply(Compound.nil, null, globals);
			} else if ((object)KStream.theEmptyStream != (object)(temp_out = matchDefaultCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression and adds no bindings.
		/// </summary>
		public Flowable matchDefaultCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable matchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}

	/// <summary>
	/// The first case matches an xxxx.m5640 term that wraps one two-part xxxx.z15635 term. The
	/// second matches a bare xxxx.m5644 term. The last accepts anything and returns Compound.nil.
	/// </summary>
	public class com_ms_util_SetTemplateEnumerator_hasMoreElements : ClosureAtom
	{
		public com_ms_util_SetTemplateEnumerator_hasMoreElements (Environment env) : base (env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			return evaluate(env1, globals);
		}

		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp head;
			Flowable temp_out;
			Frame b;
			if ((object)KStream.theEmptyStream != (object)(temp_out = matchFirstCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply(Compound.nil, null, globals);
			} else if ((object)KStream.theEmptyStream != (object)(temp_out = matchSecondCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645).apply(Compound.nil, null, globals);
			} else if ((object)KStream.theEmptyStream != (object)(temp_out = matchDefaultCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}

		public Flowable matchDefaultCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe;
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression rejects. A non-null result is cast to
		/// Compound, and its cdr is taken as the argument list.
		/// </summary>
		public Flowable matchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)) != null)
				return matchSecondCaseArguments(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only an empty argument list matches, so an xxxx.m5644 term with any argument falls
		/// through to the default case.
		/// </summary>
		public Flowable matchSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if ((object) exp == (object) Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return matchFirstCaseArguments(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument is required: the list must be non-empty and its cdr must be
		/// Compound.nil. Zero or two arguments reject.
		/// </summary>
		public Flowable matchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!((object) exp == (object) Compound.nil)) && ((object) ((Compound) exp).cdr == (object) Compound.nil))
				return matchFirstCaseArgument(((Compound)exp).car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The single argument must itself have the functor xxxx.z15635 before its parts are bound.
		/// </summary>
		public Flowable matchFirstCaseArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
				return bindFirstCaseArgumentParts(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Length must be exactly 2. For example, parts (a b) give a frame binding xxxx.z15631 to a
		/// and xxxx.m5632 to b, while (a) or (a b c) reject with no bindings.
		/// </summary>
		public Flowable bindFirstCaseArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if ((2) == (((Compound) exp).Length()))
			{
				// The frame returned by addBinding is reassigned, so the second binding is added
				// to the frame that already holds the first.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, ((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, ((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
