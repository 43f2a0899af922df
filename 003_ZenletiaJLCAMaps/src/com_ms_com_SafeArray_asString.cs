/*
 * Builds a result by trying three patterns in turn on the head of m13096. The first accepts an
 * m13122 form wrapping exactly one z113161 form of exactly two arguments, binds those as m13158
 * and m13108, and returns nested calls built on m13158. The second accepts a z113167 form with no
 * arguments and returns a fixed five-argument call to m13168. The matcher helpers peel one layer
 * each: check the functor, check the argument count, descend into the sole argument, then bind.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
  	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_com_SafeArray_asString : ClosureAtom
	{
		public com_ms_com_SafeArray_asString(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env__ = null;
			env__ =(Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args, env));
			return m17352(env__,  globals);
		}
		
		public Flowable m17352(Environment env, Globals globals)
		{
			Sexp sx = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The first non-empty result wins; z117359 accepts anything, so it must stay last or
			// it would shadow both specific patterns.
			if ((match = m17356(sx, frame, env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Evaluated in this order: A is z113129 applied to the value of m13158, B is
				// m13164 applied to (A, xxxxx.m2708), C is m13126 applied to no arguments, and the
				// result is m13124 applied to (B, C).
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158)) .cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil)),((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2708) .cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil))),((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126)).apply((Compound)Compound.nil,((Flowable) null), globals) .cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil))),((Flowable) null), globals) ;
			}
			else if((match = m17358(sx,frame,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Calls m13168 with five arguments: Globals.FALSE, z113169 applied to the results
				// of m13170 and z113171 (both called with no arguments), xxxxx.m2708, the result
				// of m13172 with no arguments, and m13100 applied to xxxxx.m2582.
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168)).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170)).apply((Compound)Compound.nil,((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113171)).apply((Compound)Compound.nil,((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil)))),((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2708) .cross((InternalFunction)Compound.consFunc,env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172)).apply((Compound)Compound.nil,((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582) .cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil)),((Flowable) null), globals).cross((InternalFunction)Compound.consFunc,((Flowable)Compound.nil))))),((Flowable) null), globals) ;
			}
			else if((match = z117359(sx,frame,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all that returns cframe for any expression.
		/// </summary>
		public Flowable z117359(Sexp expr, Frame cframe,Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m17358(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//wfe
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167 )) != null)
			{
				// A non-null check result is cast to Compound, and its cdr is taken as the
				// argument list.
				return z117357(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z117357(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires no arguments: (z113167) matches with the frame unchanged, while (z113167 x)
			// fails.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m17356(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//wfe
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122 )) != null)
			{
				return z117355(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z117355(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: for (x), x goes on to m17354, while () and (x y) give the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m17354(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m17354(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//wfe
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161 )) != null)
			{
				return z117353(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z117353(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: for (a b), m13158 is bound to a and m13108 to b on top of
			// cframe; one or three arguments give the empty stream with nothing bound.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
}
