/*
 * Rewrites one matched argument using two rules tried in order. The closure binds its arguments to
 * the pattern m8, takes the head of that binding as the expression, and tries each rule's matcher.
 * The first matcher, m4178, returns its frame unchanged, so z14179 normally runs. That body forces
 * three applications of z113 for their effects, then builds the result from m16, z117, m18 and the
 * constant m4182. If the second rule is reached it answers Compound.nil, and Globals.FALSE is
 * returned when neither matcher yields a frame.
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
	/// A closure atom whose captured environment, passed to the base constructor, is where the
	/// argument pattern is bound on every call.
	/// </summary>
	public  class com_ms_win32_REQRESIZE:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        public com_ms_win32_REQRESIZE(Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		/// <summary>
		/// Binds args against m8 inside the captured environment and passes the resulting
		/// environment straight to the rule dispatcher; exp is never read.
		/// </summary>
		override public Kablok.Runtime.evaluator.streams.Flowable  apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z14177(env, globals);
        }
		/// <summary>
		/// A rule is chosen when its matcher returns anything other than KStream.theEmptyStream,
		/// compared by reference. Rules are tried top to bottom, so the first success wins.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14177(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m8 is matched; any later elements of that
			// binding are ignored here.
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) (newframe = m4178(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matcher's frame is layered onto the environment before the body runs, so the
				// body's lookups see any bindings the rule added.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				return z14179(env, globals);
			}
			// Reached only when m4178 returns the empty stream. Because m4178 hands back the frame
			// it is given, that happens only if PairFrame.nil is the same object as
			// KStream.theEmptyStream.
			if ((System.Object) (newframe = z14183(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				// This fallback rule has no body: the adjoined environment is dropped and
				// Compound.nil is returned.
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: accepts any expression and adds no bindings, returning the incoming
		/// frame as is.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14183(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Body of the first rule. The three forced calls finish before the result is built, and
		/// each of their results is discarded once drained.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14179(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Each argument here is one looked-up value, wrapped by cross with Compound.consFunc
			// onto Compound.nil. forceAllSolutions drains every solution, so z113's work happens
			// now rather than lazily.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4180).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14011).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to a two-part list: first z117 applied over the result of
			// m18 on an empty Compound, then the constant m4182 from the xxxxx holder, consed onto
			// nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4182).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for the first rule. Like z14183 it ignores expr and returns the given frame,
		/// accepting every input without binding anything.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  m4178(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
