/*
 * Rewrites a call expression into one of two replacement expressions by pattern matching. apply
 * matches its arguments against a pattern, and translateCall takes the bound expression and tries
 * the shapes in order: a two-argument form whose first argument must itself be a two-argument
 * form, then a one-argument form, then a fallback. Each matcher returns either a frame of bindings
 * or KStream.theEmptyStream for failure. A successful frame is adjoined to the environment so the
 * replacement builder can look up the bound pieces. Matching the first form goes through a stream
 * flatmap that calls back into call with label 0 to bind the trailing argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The environment passed to the constructor is kept by the base class and used as the closure
	/// environment in apply.
	/// </summary>
	public class com_ms_directX_IDirectSoundBuffer_isEqual : ClosureAtom
	{
		public com_ms_directX_IDirectSoundBuffer_isEqual(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Holds the environment produced by matching args against the pattern symbol m60892.
			Environment theExp0 = null;
			theExp0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
			return translateCall(theExp0, globals);
		} //apply
		public Flowable translateCall(Environment env, Globals globals)
		{
			// The pattern bound m60892 to a list, and only its head, the call expression being
			// rewritten, is matched below.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable theExp1 = null;
			// Every form starts matching from an empty frame, so bindings from one failed form
			// never leak into the next.
			Frame cframe = PairFrame.nil;
			// Reference comparison against the shared empty-stream object is how a failed match is
			// detected.
			if ((Object)(theExp1 = matchFirstForm(expr, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				// The head of the match stream is the frame with the bindings, and adjoining it
				// makes m60904 and z160957 visible to lookupVariable.
				env = env.adjoin((Frame)theExp1.getHead());
				// Builds the replacement for the first form. Each cross(Compound.consFunc, ...)
				// chains a value onto the list after it, ending at Compound.nil, so
				// v.cross(consFunc, nil) is a one-item argument list. Traced, the result is m60914
				// applied to two items: z160915 of (m60916 of the target's first argument,
				// constant z126029), and z160917 of m60912 of (m60896 of m38482, m60916 of the
				// trailing argument).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126029).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38482).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			} //if
			else if ((Object)(theExp1 = matchSecondForm(expr, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)theExp1.getHead());
				// Builds the replacement for the second form: z160921 applied to five items,
				// namely TRUE, m60922 of z160923(), constant z126029, m60924 of z160943 of
				// (m60944(), z160945 of theexecuting over m60946 and the bound argument, m60896 of
				// m38482), and z160913().
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38482).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} //else if
			else if ((Object)(theExp1 = matchAnything(expr, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)theExp1.getHead());
				// Expressions matching neither form translate to an empty list.
				return Compound.nil;
			} //else if
			// Reached only if the fallback match also returns the empty stream.
			return Globals.FALSE;
		} //translateCall
		/// <summary>
		/// Accepts any expression by returning the frame it was given unchanged.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} //matchAnything
		public Flowable matchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check yields null unless exp is a call headed by m60920. Otherwise its
			// cdr holds the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return bindSecondFormArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} //matchSecondForm
		public Flowable bindSecondFormArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly one argument. For instance, (m60920 x) binds z160957 to x, while no
			// arguments or two arguments fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
				return cframe;
			} //if
			return KStream.theEmptyStream;
		} //bindSecondFormArgument
		public Flowable matchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a call headed by z160911.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return matchFirstFormArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} //matchFirstForm
		public Flowable matchFirstFormArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once, before any nested matching.
			if (exp != Compound.nil)
			{
				// The first argument must match the target form. Its frame stream is then extended
				// with the remaining arguments.
				Flowable flow = matchTargetForm(exp.car, cframe, env, globals);
				com_ms_directX_IDirectSoundBuffer_isEqual __self = this;
				// Label 0 routes each frame from flow to bindRemainingArgument through call, with
				// the rest of the arguments, env and globals captured in the state array.
				return flow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__self, (int )0, new object[] { exp.cdr, env, globals }));
			} //if
			return KStream.theEmptyStream;
		} //matchFirstFormArguments
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must remain after the target, so the first form takes two
			// arguments in total.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160957, exp.car));
				return cframe;
			} //if
			return KStream.theEmptyStream;
		} //bindRemainingArgument
		public Flowable matchTargetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a call headed by m60908.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return bindTargetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} //matchTargetForm
		public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to m60904 and the second to z160905, in
			// that order.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			} //if
			return KStream.theEmptyStream;
		} //bindTargetArguments
		/// <summary>
		/// Continuation entry used by the GenericInternalFunction built in matchFirstFormArguments.
		/// arg is the frame from the target match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
				// state holds what matchFirstFormArguments captured: the remaining arguments, the
				// environment and the globals, in that order.
				result = bindRemainingArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				// Unknown labels return null and not the empty stream.
				default:
				break;
			} //switch
			return result;
		} //call
	} //com_ms_directX_IDirectSoundBuffer_isEqual
} //Zenletia.JLCA.Maps
