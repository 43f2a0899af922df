/*
 * Matches expressions by functor and argument list and builds a result value, all as methods on a
 * ClosureAtom. The matchers check an expression's functor, walk its arguments from the front and
 * bind variables into a Frame. A match returns that frame as the single result, and no match
 * returns KStream.theEmptyStream. Where matching continues, the frame stream is flatmapped into a
 * GenericInternalFunction that calls back into this object by a numeric index, passing the
 * remaining arguments, env and globals. Guard methods evaluate a test in env adjoined with the
 * match frame, then keep, drop or fan out the match depending on the test's result. z176383 builds
 * its value only from variables looked up in env, such as those the matchers bind.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_sub:ClosureAtom
	{
		/// <summary>
		/// Makes two calls only for their effects, forcing every solution of each so both run
		/// before the result is built. It then returns m66766 applied to a two-element list.
		/// </summary>
		public Flowable z176383(Environment env, Globals globals)
		{
			// Consing a looked-up value onto nil with cross(consFunc, nil) yields a one-element
			// argument list; every list in this method is formed the same way.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Read inside out, with v as z166821 applied to the empty list and each parenthesised
			// group a list, the value is m66766((z166731((z166731((z166731((m66732((v)), m66822)),
			// z166823)), m76384)), m66768((z166795((m67124)), z166795((z167125)))))).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)(Compound.nil), (Flowable) null, globals)
									.cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)),
								(Flowable) null, globals)
							.cross((InternalFunction)(Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))),
							(Flowable) null, globals)
						.cross((InternalFunction)(Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))),
						(Flowable) null, globals)
					.cross((InternalFunction)(Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76384).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))),
					(Flowable) null, globals)
				.cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals)
						.cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))),
					(Flowable) null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))),
				(Flowable) null, globals);
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression against functor m66754 means no match. Otherwise
		/// only the argument list (cdr) of the returned compound is matched further.
		/// </summary>
		public Flowable m76382(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return (Flowable)z176381(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z176371. Each frame that match yields is handed to
		/// delayed call 24 on this object with the rest of the arguments, env and globals, so later
		/// arguments are matched once per binding set. An empty argument list gives no match.
		/// </summary>
		public Flowable z176381(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(Compound.nil, exp))
			{
				return (Flowable)(z176371(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 24, new object[] { exp.cdr, env, globals })));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124 and filters the frame through the m76376 guard. Each
		/// surviving frame goes to delayed call 23 with the remaining arguments; an empty list
		/// fails.
		/// </summary>
		public Flowable z176369(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(Compound.nil, exp))
			{
				return m76376(m76374(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 23, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element. For example, (x) binds x to z167125 and
		/// is then checked by the m76380 guard, while () or (x y) give the empty stream.
		/// </summary>
		public Flowable m76372(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(Compound.nil, exp) && object.ReferenceEquals(Compound.nil, exp.cdr))
				return m76380(m76378(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty match returns before the test is evaluated. The test runs in env extended by
		/// the match frame, so it sees the new bindings, and its result decides the outcome.
		/// </summary>
		public Flowable m76380(Flowable matchresult, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(KStream.theEmptyStream, matchresult))
				 return KStream.theEmptyStream ;
			else
			{
				Flowable testresult = null;
				testresult = z176377(env.adjoin((Frame)matchresult), globals);
				// An empty test drops the match, and a single result keeps the original frame
				// unless that result is Globals.FALSE. Several results defer to delayed call 22,
				// which is given the frame for each of them.
				if (object.ReferenceEquals(KStream.theEmptyStream, testresult))
					 testresult = KStream.theEmptyStream ;
				else if(testresult.isSingletonStream())
					if (!object.ReferenceEquals(Globals.FALSE, testresult))
						 testresult = matchresult ;
					else
						 testresult = KStream.theEmptyStream ;
				else
					testresult = (Flowable)(testresult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 22, new object[] { matchresult })));
				return testresult;
			}
		}
		
		/// <summary>
		/// Test for the m76380 guard: applies m66744 to the list (value of z167125, z166745 applied
		/// to the constant m71306), where m71306 is taken from xxxxx rather than looked up in env.
		/// </summary>
		public Flowable z176377(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binding a plain variable always matches. The frame returned by addBinding, with z167125
		/// holding the whole expression, is itself the single match result.
		/// </summary>
		public Flowable m76378(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Follows the same guard logic as m76380, but tests with z176373 and sends multi-result
		/// tests to delayed call 21.
		/// </summary>
		public Flowable m76376(Flowable matchresult, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(KStream.theEmptyStream, matchresult))
				 return KStream.theEmptyStream ;
			else
			{
				Flowable testresult = null;
				testresult = z176373(env.adjoin((Frame)matchresult), globals);
				if (object.ReferenceEquals(KStream.theEmptyStream, testresult))
					 testresult = KStream.theEmptyStream ;
				else if(testresult.isSingletonStream())
					if (!object.ReferenceEquals(Globals.FALSE, testresult))
						 testresult = matchresult ;
					else
						 testresult = KStream.theEmptyStream ;
				else
					testresult = (Flowable)(testresult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 21, new object[] { matchresult })));
				return testresult;
			}
		}
		
		/// <summary>
		/// Identical to z176377 except that the first list element is the value of m67124, the
		/// variable that m76374 binds.
		/// </summary>
		public Flowable z176373(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable) null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Unconditional match: binds the whole expression to m67124 and returns the extended
		/// frame.
		/// </summary>
		public Flowable m76374(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// A null from the functor check against m66778 means no match; otherwise the arguments go
		/// to m76370.
		/// </summary>
		public Flowable z176371(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return (Flowable)m76370(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two arguments. For (a b), a is bound to z166775 and b to z166751, and
		/// the frame holding both is the one match; any other length gives the empty stream.
		/// </summary>
		public Flowable m76370(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length()== 2))
			{
				cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding((Binding)new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Has the same shape as m76382 but checks functor z166783 and hands the arguments to
		/// z176367.
		/// </summary>
		public Flowable m76368(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return (Flowable)z176367(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument through m76360 and the m76362 guard. Each surviving frame
		/// continues at delayed call 20 with the remaining arguments; an empty list fails.
		/// </summary>
		public Flowable z176367(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(Compound.nil, exp))
			{
				return (Flowable)(m76362(m76360(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 20, new object[] { exp.cdr, env, globals })));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only a one-element list, via m76364 followed by the m76366 guard.
		/// </summary>
		public Flowable m76358(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(Compound.nil, exp) && object.ReferenceEquals(Compound.nil, exp.cdr))
				return m76366(m76364(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard testing z176363 in env adjoined with the match frame. An empty or FALSE result
		/// drops the match, any other single value keeps it, and multi-value results go to delayed
		/// call 19 with the frame.
		/// </summary>
		public Flowable m76366(Flowable matchresult, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(KStream.theEmptyStream, matchresult))
				 return KStream.theEmptyStream ;
			else
			{
				Flowable testresult = null;
				testresult = z176363(env.adjoin((Frame)matchresult), globals);
				if (object.ReferenceEquals(KStream.theEmptyStream, testresult))
					 testresult = KStream.theEmptyStream ;
				else if(testresult.isSingletonStream())
					if (!object.ReferenceEquals(Globals.FALSE, testresult))
						 testresult = matchresult ;
					else
						 testresult = KStream.theEmptyStream ;
				else
					testresult = (Flowable)(testresult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[] { matchresult })));
				return testresult;
			}
		}
	}
}
