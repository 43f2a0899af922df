/*
 * Holds the matching and guard steps for one rule, run by the Kablok runtime's stream evaluator.
 * Binder methods add one variable binding to a candidate frame and return that frame as the match
 * result. Guard methods check that match result. Each guard adjoins the frame to the environment,
 * evaluates a test built by applying looked-up functions to consed argument lists, and keeps the
 * frame only if the test is not FALSE. List matchers take a compound argument list head first and
 * hand the tail to a numbered GenericInternalFunction continuation. z171317 runs two calls for
 * their effects, then builds a result from both bound variables.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_add : ClosureAtom
	{

	    #region z171327

		/// <summary>
		/// Guard step. An empty match stream short-circuits. Otherwise it evaluates m71324 in env
		/// extended with the match frame. A single result other than Globals.FALSE passes the frame
		/// through unchanged, and FALSE drops it. A multi-valued result is flatmapped through
		/// continuation case 19, with the frame carried along.
		/// </summary>
		public Flowable z171327( Flowable  matchresult, Environment env, Globals globals)
		{
			// The comparison is by reference against the shared empty stream, so a failed earlier
			// match never reaches the test.
			if ((object) matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = this.m71324( env.adjoin((Frame)  matchresult), globals);
			if ((object) result == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			// The singleton check compares the result object itself with Globals.FALSE. For
			// example, a test yielding FALSE gives theEmptyStream, and a test yielding any other
			// single value returns the original match frame.
			return result.isSingletonStream()?
				(Flowable) (((object)result) != ((object)Globals.FALSE)? matchresult : KStream.theEmptyStream):
				result.flatmap((InternalFunction) new GenericInternalFunction(this, 19, matchresult));
			}

	    /// <summary>
	    /// Conses an argument list onto nil: the value of z167125, then the result of z166745
	    /// applied to the one-element list holding m71278. It then applies m66744 to that list.
	    /// z167125 resolves only because the caller adjoined the frame that bound it.
	    /// </summary>
	    public Flowable m71324( Environment  env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}

	    #endregion

		#region z171325

		/// <summary>
		/// Binder. It records the matched expression under z167125 in the candidate frame and
		/// returns that frame. Guards such as z171327 later adjoin this frame before looking
		/// z167125 up.
		/// </summary>
		public Flowable z171325( Sexp  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return  cframe;
		}

	    #endregion

		#region z171323

		/// <summary>
		/// Same guard shape as z171327, but the test is m71320 and multi-valued results go to
		/// continuation case 18.
		/// </summary>
		public Flowable z171323( Flowable  matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = this.m71320( env.adjoin((Frame)  matchresult), globals);
			if ((object) result == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			return result.isSingletonStream()?
				(Flowable) (((object)result) != ((object)Globals.FALSE)? matchresult : KStream.theEmptyStream):
				result.flatmap((InternalFunction) new GenericInternalFunction(this, 18, matchresult));
			}

	    /// <summary>
	    /// Same construction as m71324, with m67124 and m71306 in place of z167125 and m71278. It
	    /// therefore needs the frame in which z171321 bound m67124.
	    /// </summary>
	    public Flowable m71320( Environment  env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71306.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}

	    #endregion

		#region z171321

		/// <summary>
		/// Binder for m67124, the counterpart of z171325. The returned frame is the single match
		/// result.
		/// </summary>
		public Flowable z171321( Sexp  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return  cframe;
		}

	    #endregion

		#region z171317

		/// <summary>
		/// The first two calls are forced through forceAllSolutions and their results discarded.
		/// They matter only for what they do, and they complete before the returned expression is
		/// evaluated, so they must stay ahead of the return.
		/// </summary>
		public Flowable z171317( Environment  env, Globals globals)
		{
			// Applies m66816 to the one-element list holding the value of z166817.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Applies m66818 to a one-element list holding z166795 applied to the value of
			// z166775.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The first argument of m66766 is a chain. It starts with m66732 of z166821 called
			// with no arguments. Three z166731 calls follow, each pairing the previous result with
			// one constant: m66822, then z166823, then m71318. The second argument is m66768
			// applied to z166795 of m67124 and z166795 of z167125, so both bindings must be in
			// env.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71318.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}

	    #endregion

		#region z171315

		/// <summary>
		/// wfeFunctorCheckExpression returns a non-null expression only when exp carries functor
		/// m66754. Its argument list, the cdr, is then matched by z171315. Any other shape yields
		/// the empty stream with no binding made.
		/// </summary>
		public Flowable m71316( Sexp  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null))
			{
				return this.z171315( ((Compound) exp).cdr, cframe, env, globals);
				} else {
				return KStream.theEmptyStream;
			}
			}

	    /// <summary>
	    /// Matches the first argument with m71304. Each resulting frame goes to continuation case
	    /// 17 together with the remaining arguments, env and globals. An empty argument list fails
	    /// rather than matching.
	    /// </summary>
	    public Flowable z171315( Compound  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			return (exp != Compound.nil)? this.m71304( exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 17, exp.cdr, env, globals)):KStream.theEmptyStream;
		}

	    #endregion

		#region z171313

		/// <summary>
		/// Guard like z171327, using test z171311 and continuation case 15 for multi-valued
		/// results.
		/// </summary>
		public Flowable m71314( Flowable  matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = this.z171311( env.adjoin((Frame)  matchresult), globals);
			if ((object) result == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			return result.isSingletonStream()?
				(Flowable) (((object)result) != ((object)Globals.FALSE)? matchresult : KStream.theEmptyStream):
				result.flatmap((InternalFunction) new GenericInternalFunction(this, 15, matchresult));
			}

	    /// <summary>
	    /// List step. It binds the head with m71308, filters the frame through guard m71310, and
	    /// sends surviving frames with the tail to continuation case 16. A nil list yields the
	    /// empty stream.
	    /// </summary>
	    public Flowable m71302( Compound  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			return (exp != Compound.nil)? this.m71310( this.m71308( exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 16, exp.cdr, env, globals)):KStream.theEmptyStream;
		}

	    /// <summary>
	    /// Built the same way as m71324: m66744 applied to the z167125 binding and to z166745 of
	    /// m71278.
	    /// </summary>
	    public Flowable z171311( Environment  env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		#endregion

		#region z171309

	    /// <summary>
	    /// Accepts only a one-element list. For (a), it binds z167125 to a via m71312 and tests
	    /// that frame with m71314. For () or (a b), it returns the empty stream without binding
	    /// anything.
	    /// </summary>
	    public Flowable z171305( Compound  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			return (exp != Compound.nil && exp.cdr==Compound.nil)?this.m71314( this.m71312( exp.car, cframe, env, globals), env, globals):KStream.theEmptyStream;
		}

	    #endregion

		#region z171307

	    /// <summary>
	    /// Binder used by z171305. It records the same variable, z167125, as z171325 and returns
	    /// the frame as the match result.
	    /// </summary>
	    public Flowable m71312( Sexp  exp,  Frame  cframe,  Environment  env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return  cframe;
		}

	    #endregion

		#region z171305

		/// <summary>
		/// Guard using z171307 as the test and continuation case 14. The frame passes directly only
		/// when a single result is not FALSE.
		/// </summary>
		public Flowable m71310( Flowable  matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable result = this.z171307( env.adjoin((Frame)  matchresult), globals);
			if ((object) result == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
			return result.isSingletonStream()?
				(Flowable) (((object)result) != ((object)Globals.FALSE)? matchresult : KStream.theEmptyStream):
				result.flatmap((InternalFunction) new GenericInternalFunction(this, 14, matchresult));
			}
		#endregion

	}
}
