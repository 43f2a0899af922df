/*
 * Implements a callable closure that takes one matched term and returns a new expression built
 * from calls to functions looked up in the environment. apply binds the incoming arguments against
 * the pattern symbol m33076, and z136013 then tries three patterns in order on the bound term. The
 * first is a z133097 term whose first argument is a two-argument m33092 term, followed by five
 * more arguments; the second is a five-argument m33104 term; the third is a catch-all. Each
 * matcher starts from the empty PairFrame and returns either bindings or KStream.theEmptyStream.
 * The first pattern is split across a flatmap, so its second half runs later through call with
 * label 0, using the state array packed in z136017.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose body is the three-way pattern dispatch below; the Flowable it returns is the
	/// rewritten expression, FALSE, or Compound.nil.
	/// </summary>
	public class com_ms_directX_DirectDraw_setDisplayMode : ClosureAtom
	{

			/// <summary>
			/// The env handed to the base class is the scope that apply later passes to
			/// MUtils.mmpat when it binds incoming arguments.
			/// </summary>
			public com_ms_directX_DirectDraw_setDisplayMode(Environment env) : base(env)
			{
			}
			/// <summary>
			/// Entry point when the closure is applied: it binds the argument list, then delegates
			/// all matching and result building to z136013.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Environment newenv;
				// The arguments are matched against the pattern held in m33076, giving a new
				// environment in which m33076 is bound; z136013 reads that binding back.
				newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
				return z136013(newenv, globals);
			}
			/// <summary>
			/// Tries the three patterns in a fixed order and evaluates the body of the first one
			/// that yields bindings; if every matcher reports the empty stream, the result is
			/// Globals.FALSE.
			/// </summary>
			public Flowable z136013(Environment env, Globals globals)
			{
				Sexp expr;
				Frame filter;
				Flowable cframe;
				// Only the head of the value bound to m33076 is examined; for example, if the
				// bound value is the list (T), expr is T.
				expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
				// The same empty starting frame is handed to each of the three matchers in turn.
				filter = PairFrame.nil;
			// The z133097 pattern is tried first, so a term that fits it never reaches the m33104
			// or catch-all branches.
			if (KStream.theEmptyStream != (cframe = m36018(expr, filter, env, globals)))
{
	// Adjoining the matched frame is what lets the lookupVariable calls below see the names bound
	// by the matchers, such as m33088 and z133093.
	env = env.adjoin((Frame)cframe.getHead());
	// Builds a call to m33098 with two arguments. The first is z133099 applied to m33100 of the
	// m33088 binding and the constant z136019. The second is z133101 applied to m33100 of each of
	// the five bindings z133093, m33094, z133195, m33196 and z133197, in that order. For (z133097
	// (m33092 a b) c d e f g), this gives m33098(z133099(m33100(a), z136019), z133101(m33100(c),
	// …, m33100(g))).
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136019).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
}
else if (KStream.theEmptyStream != (cframe = z136021(expr, filter, env, globals)))
{
	// Same step as in the first branch, but here the frame holds only the five bindings made by
	// m36020.
	env = env.adjoin((Frame)cframe.getHead());
	// Builds a call to z133105 with five arguments: FALSE, then m33106 applied to the
	// zero-argument results of z133107 and m33108, then the constant z136019. The fourth argument
	// is z133109 applied to one m33110 call per bound name; each takes z133111(), m33112 of
	// MUtils.theexecuting on the one-element list (z133113) and that name's value, and z133245().
	// The fifth is m33080 applied to the constant m7352.
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136019).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
}
else if (KStream.theEmptyStream != (cframe = m36022(expr, filter, env, globals)))
{
	// Catch-all branch: it is reached only when both earlier patterns fail, and it yields
	// Compound.nil; if even this check reports the empty stream, the method falls through to
	// FALSE.
	env = env.adjoin((Frame)cframe.getHead());
	return Compound.nil;
}
else return (Flowable)((Sexp)Globals.FALSE);
			}
			/// <summary>
			/// Ignores expr and returns the frame it was given unchanged, so the third branch
			/// succeeds whenever that starting frame is not the empty stream.
			/// </summary>
			public Flowable m36022(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			/// <summary>
			/// Matches a term headed by functor m33104 and hands its argument list to m36020.
			/// </summary>
			public Flowable z136021(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means the term is not headed by m33104. Otherwise the returned
				// value is treated as a Compound, and its cdr is the argument list.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
					return m36020(((Compound)exp).cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly five arguments and binds them by position. For (c d e f g),
			/// z133093=c, m33094=d, z133195=e, m33196=f and z133197=g. A list of four or six
			/// arguments yields the empty stream.
			/// </summary>
			public Flowable m36020(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 5)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches a term headed by functor z133097 and passes its argument list to z136017;
			/// any other head yields the empty stream.
			/// </summary>
			public Flowable m36018(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
					return z136017(((Compound)exp).cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Splits the argument list: the first argument is matched now by m36016, and the
			/// remaining arguments are matched later, once per frame that match produces. An empty
			/// argument list yields the empty stream.
			/// </summary>
			public Flowable z136017(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((object)exp != (object)Compound.nil)
				{
					// heads carries the bindings of m33088 and z133089 taken from the leading
					// m33092 term.
					Flowable heads = m36016(exp.car, cframe, env, globals);
					// The order here must match the casts in call: index 0 holds the remaining
					// arguments, 1 holds the environment and 2 holds globals.
					object[] state = new object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					// flatmap feeds each frame from heads into call as arg, with label 0. That
					// label must stay in step with the case in call, or the continuation returns
					// null.
					return heads.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
				}
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation for the z133097 pattern: it requires exactly five arguments after the
			/// m33092 term, so the whole term must have six arguments. It adds the same five
			/// positional bindings as m36020 on top of the frame that already holds m33088 and
			/// z133089.
			/// </summary>
			public Flowable m36014(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 5)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133197, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first argument of a z133097 term against functor m33092; any other head
			/// makes the whole first pattern fail.
			/// </summary>
			public Flowable m36016(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
					return z136015(((Compound)exp).cdr, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly two arguments: the first is bound to m33088 and the second to
			/// z133089. Any other count yields the empty stream.
			/// </summary>
			public Flowable z136015(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else return KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation dispatcher used by the flatmap in z136017. Label 0 resumes the first
			/// pattern with the frame passed as arg and the environment and globals saved in state;
			/// any other label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable res = null;
				switch (label)
				{
					case 0: res = m36014(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				}
				return res;
			}
	}
}
