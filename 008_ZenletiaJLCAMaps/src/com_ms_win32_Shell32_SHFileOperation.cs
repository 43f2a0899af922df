/*
 * Implements one rewrite rule as a Kablok closure. apply matches the call arguments against
 * pattern m8, and z14853 tests the head of the value bound to m8 against the nested shape
 * m232(m30(A, B), C). The matchers m4858, z14857, m4856, z14855 and m4854 build a binding Frame
 * step by step. z14857 hands the last step to m4854 through a flatmap continuation that re-enters
 * call with label 0. On a match the frame is adjoined to the environment, and z14859 runs a fixed
 * series of side-effecting calls before returning the value of z1235; otherwise the rule yields
 * Compound.nil or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.Maps
{
	
	#region Руле

	public class com_ms_win32_Shell32_SHFileOperation : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment is handed to the ClosureAtom base, and apply later reads it as env when
		/// it matches the arguments.
		/// </summary>
		public com_ms_win32_Shell32_SHFileOperation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		
		/// <summary>
		/// Entry point used by the evaluator; exp is not read here, only args, the closure's
		/// environment and globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv;
			// mmpat binds the incoming argument list against pattern m8 on top of the closure
			// environment, so z14853 can look up m8 in the returned environment.
			matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

			// Control passes to z14853 with the extended environment.
			return z14853(matchedEnv, globals);
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14853(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element (getHead) of the stream bound to m8 is tested; any further
			// solutions in that stream are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Matching starts from the empty PairFrame; each matcher returns either a Frame,
			// extended with its bindings, or KStream.theEmptyStream to mean no match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The branches are tried in order. First the full m232(m30(A, B), C) shape through
			// m4858. If that fails, z14861 is used, which hands back the frame it was given, so
			// its branch runs whenever PairFrame.nil is not the empty stream. FALSE is returned
			// only when both produce theEmptyStream.
			if (((result = m4858(head, emptyFrame, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The head of the match stream is the Frame holding m26, z127 and z11913;
				// adjoining it makes those names visible to the lookups in z14859.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));

				return z14859(env, globals);
			}
			else if (((result = z14861(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The adjoined environment is not used afterwards, because this branch returns
				// Compound.nil directly.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));

				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else 
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Fallback matcher that accepts any expression and adds no bindings, returning cframe
		/// unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14861(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Runs after a successful match, with m26 and z11913 bound in env.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14859(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each of these seven statements applies the procedure bound to z113 to a one-element
			// argument list built by cross with consFunc and nil. forceAllSolutions makes every
			// solution evaluate now, and the returned stream is discarded, so only the side
			// effects matter and their order is kept.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			// The procedure bound to m4234 is applied to the single argument m26, the first
			// element captured from inside m30.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).forceAllSolutions();

			// The result is z1235 applied to a two-element list. The first element is m16 applied
			// to [z117 applied to [m18 called with no arguments], the constant xxxxx.m4860]. The
			// second is m236 applied to [m32 applied to [z11913]], where z11913 is the trailing
			// argument captured by m4854.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4860).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)), null, globals);
		}


		/// <summary>
		/// First matcher layer: it checks that exp is headed by functor m232, then matches that
		/// term's argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4858(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns the checked term or null; a non-null result is
			// cast to Compound so that its cdr, the argument list, can be walked.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)) return z14857(((Compound) exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the argument list of m232. The first argument goes to m4856, and the remaining
		/// list is checked for each frame that produces.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14857(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An m232 term with no arguments cannot match and yields the empty stream.
			if (!Object.ReferenceEquals(exp, Compound.nil)) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m4856(exp.car, cframe, env, globals);

				// flatmap calls the GenericInternalFunction once per frame from m4856. Label 0
				// routes it back into call, with the rest list, env and globals carried in the
				// state array and the frame passed as arg.
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction(this, 0, new Object[] { ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp.cdr, env, globals }));
			}
			else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the rest of the m232 argument list only when it holds exactly one element. For
		/// example, m232(m30(a, b), c) leaves the list (c), so z11913 is bound to c; a rest list of
		/// zero or two elements gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4854(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))) {
				// The element is stored as a Flowable binding on top of the bindings m4856 already
				// added to cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car));

				return cframe;
			}
			else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Second matcher layer: it checks that the first argument of m232 is headed by functor m30
		/// before reading its two arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4856(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)) return z14855(((Compound) exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments to m30. For m30(a, b) it binds m26 to a and z127 to b;
		/// any other arity yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14855(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2)) {
				// Bindings are added in argument order, so m26 always holds the first argument and
				// z127 the second.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car));

				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car));

				exp = exp.cdr;
				return cframe;
			}
			else 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	
		/// <summary>
		/// Dispatcher for continuations created with GenericInternalFunction; the label selects the
		/// method and state supplies the saved arguments.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 0 is the continuation from z14857. state[0] is the remaining m232 argument
				// list, state[1] the environment, state[2] the globals, and arg is the frame
				// produced by m4856.
				case 0: result = m4854(( Compound )state[0], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[1], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[2]); break;
				// Unknown labels leave result as null, and null is what the method returns for
				// them.
				default: break;
			}
			return result;
		}

	}
	#endregion Руле
}
