/*
 * Rewrites an expression headed by the functor m30 with exactly two arguments, in the same shape
 * as the nmhdr rule. The only difference in behaviour is the constant m4202 appended to the
 * result. The closure binds its arguments to m8, matches the head with m4200 and z14199, and binds
 * the two arguments to m26 and z127. It then runs z14201, which forces three z113 applications and
 * returns m16 over the m32 result and m4202. Unmatched input yields Compound.nil through a
 * catch-all rule, and Globals.FALSE only if that also fails.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Services;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser;
	
	/// <summary>
	/// A closure atom; each call binds its arguments to m8 within the environment captured at
	/// construction.
	/// </summary>
	public  class com_ms_win32_REQRESIZE_rc:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  com_ms_win32_REQRESIZE_rc(Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		/// <summary>
		/// Binds args to m8 in the captured environment and hands off to the dispatcher; the exp
		/// parameter is not used.
		/// </summary>
		override public Kablok.Runtime.evaluator.streams.Flowable  apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m4198(env, globals);
		}
		/// <summary>
		/// Rules are tried top to bottom, and the first whose matcher returns anything but
		/// KStream.theEmptyStream, compared by reference, decides the result.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  m4198(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching looks only at the head of the m8 binding.
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A functor mismatch or any argument count other than two makes m4200 return the empty
			// stream, so control moves to the catch-all.
			if ((System.Object) (newframe = m4200(expr, cframe, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The new frame is adjoined before z14201 runs so its lookup of m26 finds the
				// matched first argument.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				return z14201(env, globals);
			}
			// The catch-all receives PairFrame.nil and adds nothing to it.
			if ((System.Object) (newframe = z14203(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				// No body follows the catch-all: Compound.nil is returned and the adjoined
				// environment is unused.
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning its frame argument unchanged.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14203(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Body of the structural rule. Three forced z113 applications come first, for effect only,
		/// and then the result is computed.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14201(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Every argument list here is one looked-up value consed onto Compound.nil.
			// forceAllSolutions drains all solutions before the next line runs, and the value is
			// discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4180).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14011).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns m16 applied to the m32 result over the m26 value, followed by m4202 consed
			// onto nil. m4202 is the one constant that sets this rule apart from the nmhdr rule.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4202).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp is not headed by m30. A non-null
		/// result is cast to Compound, and its cdr, the arguments, is passed on for binding.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  m4200(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))
			{
				return z14199(((Kablok.Runtime.parser.sexpressions.compounds.Compound) (System.Object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Example: arguments (x y) give a frame with m26 = x and then z127 = y. An empty list or a
		/// list of three elements returns the empty stream instead.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14199(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each addBinding result replaces cframe, so both bindings end up in the frame
				// that is returned.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// exp.car here is the second argument; the length check guarantees it exists.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// Any other arity fails the rule as a whole, with no partial bindings.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
