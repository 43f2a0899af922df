/*
 * Rewrites an expression headed by the functor m30 that has exactly two arguments. The closure
 * binds its arguments to m8 and takes the head. m4190 then checks the functor, and z14189 binds
 * the two arguments to m26 and z127 in a fresh frame. On a match, z14191 forces three applications
 * of z113 for their effects and returns m16 applied to the m32 result over the m26 value, followed
 * by m4192. Any other expression falls to a catch-all rule that yields Compound.nil, and
 * Globals.FALSE is returned only if that rule also fails.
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
	/// A closure atom; the environment it captures is where each call's arguments are bound against
	/// m8.
	/// </summary>
	public  class com_ms_win32_REQRESIZE_nmhdr:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public  com_ms_win32_REQRESIZE_nmhdr(Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		/// <summary>
		/// Binds args to m8 inside the captured environment and goes straight to the rule
		/// dispatcher; exp is never read.
		/// </summary>
		override public Kablok.Runtime.evaluator.streams.Flowable  apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m4188(env, globals);
		}
		/// <summary>
		/// Tries the structural match first and the catch-all second. A rule counts as matched when
		/// its matcher returns something other than KStream.theEmptyStream, compared by reference.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  m4188(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m8 binding is examined; the rest of that binding plays no part.
			Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// m4190 returns the empty stream on a functor mismatch or a wrong argument count, and
			// that is what sends control on to the next rule.
			if ((System.Object) (newframe = m4190(expr, cframe, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes the m26 and z127 bindings visible to z14191's
				// lookups.
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				return z14191(env, globals);
			}
			// The catch-all starts from PairFrame.nil, so it contributes no bindings.
			if ((System.Object) (newframe = z14193(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) (System.Object) newframe.getHead());
				// The fallback has no body; the extended environment is dropped and Compound.nil
				// is returned.
				return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr and returns the frame it was handed.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14193(Kablok.Runtime.parser.sexpressions.Sexp expr, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Body run only after a successful structural match. The three side-effecting calls run to
		/// completion, in order, before the result expression is built.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14191(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Each call passes a single looked-up value wrapped by cross with Compound.consFunc
			// onto Compound.nil. forceAllSolutions drains every solution, and the outcome is
			// thrown away.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4180).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14011).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to two items: m32 applied to the value bound to m26, which
			// is the matched expression's first argument, followed by the constant m4192 consed
			// onto nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4192).cross((Kablok.Runtime.evaluator.streams.InternalFunction) Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp does not carry the functor m30. Otherwise
		/// its value is treated as a Compound, and its cdr, the arguments after the functor, goes
		/// to z14189.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  m4190(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != (exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))
			{
				return z14189(((Kablok.Runtime.parser.sexpressions.compounds.Compound) (System.Object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For an argument list (a b), the frame gains m26 = a and then z127 = b, and is returned.
		/// A list of one or three elements returns the empty stream, with no bindings made.
		/// </summary>
		public  Kablok.Runtime.evaluator.streams.Flowable  z14189(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The frame returned by addBinding is kept, and bindings are added in argument
				// order, so the first argument always lands in m26.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After the first cdr, exp.car is the second and last argument, because the length
				// check guaranteed exactly two.
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// Wrong arity rejects the whole rule rather than binding some of the arguments.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
