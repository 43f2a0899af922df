/*
 * Implements a callable closure that matches its argument against five shapes in turn and
 * evaluates the body of the first shape that fits. apply binds the arguments under xxxx.m79940
 * through MUtils.mmpat and hands that environment to z182261, which tries z182277, z182293,
 * z182297, z182299 and m82300 in that order. Each matcher collects bindings in a Frame. The
 * four-argument shapes also test each bound part with a guard and go on through
 * GenericInternalFunction objects whose labels match the cases of call. Branch bodies pick
 * ifmethod cases through the label pairs given to ifinternalfunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_FxColor_FxColor:ClosureAtom
	{
		/// <summary>
		/// The environment given here is kept by the base class as the env that apply passes to
		/// MUtils.mmpat.
		/// </summary>
		public com_ms_fx_FxColor_FxColor(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mapperEnviroment = null;
			
			// MUtils.mmpat matches args against the pattern named by xxxx.m79940 in the stored env
			// and returns the extended environment; z182261 depends on m79940 being bound there.
			mapperEnviroment = MUtils.mmpat(xxxx.m79940, args, env);
			
			return z182261(mapperEnviroment, globals);
		}
		
		
		public Flowable z182261(Environment env, Globals globals)
		{
			
			// Only getHead() of the value bound to m79940 is taken, and that one expression is
			// what every matcher below inspects.
			Sexp toMapList = env.lookupVariable(xxxx.m79940).getHead();
			Flowable matchresult = null;
			
			// Every matcher starts from this empty frame and reassigns the result of addBinding.
			// The frame that reaches a branch therefore holds only the bindings of the matcher
			// that succeeded.
			Frame frame = PairFrame.nil;
			{ 
				// Order matters here. z182277 and z182293 accept the same four-argument z179973
				// form and differ only in their guard (m79992 versus m79954), so when both guards
				// pass this one wins. z182297 only sees forms that both of them rejected.
				if((matchresult = z182277(toMapList, frame, env, globals)) != KStream.theEmptyStream)
				{
					// Only the first frame of the match result is adjoined, so any further frames
					// that a multi-valued guard produced are not used.
					env = env.adjoin((Frame) matchresult.getHead());
					// Calls z179989 with (m79970, m79990()) and flatmaps each value into
					// ifinternalfunction. Labels 144 and 143 are ifmethod cases: 144 returns
					// m79988, and 143 builds a result from m79952, m79960 and z179965.
					return env.lookupVariable(xxxx.z179989).apply(env.lookupVariable(xxxx.m79970).cross(Compound.consFunc, env.lookupVariable(xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(144, 143, this, env, globals));
				}
				 
				if((matchresult = z182293(toMapList, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchresult.getHead());
					// Same test as the first branch, but with different labels: 146 returns m79988
					// and 145 runs m82294.
					return env.lookupVariable(xxxx.z179989).apply(env.lookupVariable(xxxx.m79970).cross(Compound.consFunc, env.lookupVariable(xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(146, 145, this, env, globals));
				}
				 
				if((matchresult = z182297(toMapList, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchresult.getHead());
					// Same test again. Label 148 returns m79988, and 147 builds a result from
					// m80008, which holds the second argument bound by m82296.
					return env.lookupVariable(xxxx.z179989).apply(env.lookupVariable(xxxx.m79970).cross(Compound.consFunc, env.lookupVariable(xxxx.m79990).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(148, 147, this, env, globals));
				}
				 
				if((matchresult = z182299(toMapList, frame, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) matchresult.getHead());
						// The branch calls the value bound to m80052 with an empty argument list
						// and returns that result directly.
						return env.lookupVariable(xxxx.m80052).apply(Compound.nil, null, globals);
					}
				 
				// m82300 returns the frame it is given, so this catch-all accepts any expression
				// the four earlier matchers rejected and yields Compound.nil.
				if((matchresult = m82300(toMapList, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) matchresult.getHead());
						return Compound.nil;
					}
				 
				// Reached only if the catch-all's result also compares equal to
				// KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all matcher that ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Flowable m82300(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z182299(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper.wfeFunctorCheckExpression tests the functor against z180051, and only its
			// argument list (cdr) goes on to m82298. Any other form yields the empty stream, which
			// every caller reads as no match.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z180051)) != null)
				return m82298(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		public Flowable m82298(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, meaning a non-nil list whose cdr is nil. For (f x)
			// the list is (x), so x is bound to m80008, while (f) and (f x y) fail.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m80008, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable z182297(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as z182277 and z182293, but m82296 accepts only two arguments,
			// which those four-argument matchers always reject.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
				return m82296(((Compound) exp).cdr, cframe, env, globals);
			
			
			
			return KStream.theEmptyStream;
		}
		
		public Flowable m82296(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b) the argument list has Length 2, so a is bound to m79970 and b to m80008.
			// Neither binding is checked by a guard.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m80008, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		
		
		
		
		/// <summary>
		/// Body for ifmethod label 145, run before the return expression is built. It calls
		/// MUtils.theexecuting on the list (z179975) and m79976's value, then applies the result to
		/// the output of z179977 over (m79978, z179979, z182295). forceAllSolutions drains that
		/// stream and its value is discarded.
		/// </summary>
		public Flowable m82294(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(xxxx.z179975, Compound.nil), env.lookupVariable(xxxx.m79976)).apply(env.lookupVariable(xxxx.z179977).apply(env.lookupVariable(xxxx.m79978).cross(Compound.consFunc, xxxxx.z179979.cross(Compound.consFunc, xxxxx.z182295.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

          // Returns z179981 applied to two arguments. The first is m79982 nested three times,
          // starting from m79944 applied to (z12121) and adding z12203, then m5128, then z15157.
          // The second is z179983 over three m79984 results, one each for m79952, m79960 and
          // z179965, each shaped (z179985(), m79986(z179987(var), z15181)).
          return env.lookupVariable(xxxx.z179981).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(xxxxx.z12121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z12203.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.m5128.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z15157.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z179983).apply(env.lookupVariable(xxxx.m79984).apply(env.lookupVariable(xxxx.z179985).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m79986).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m79952).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15181.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m79984).apply(env.lookupVariable(xxxx.z179985).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m79986).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m79960).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15181.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m79984).apply(env.lookupVariable(xxxx.z179985).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m79986).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.z179965).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15181.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		
		
		
		
		public Flowable z182293(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the same z179973 form as z182277 but hands the arguments to m82292, whose
			// guards compare against m79954() instead of m79992().
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
				return m82292(((Compound) exp).cdr, cframe, env, globals);
			
			
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable m82292(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is bound to m79970 without any guard, and an empty argument list
			// fails at once.
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
				exp = exp.cdr;
			}
			else
				
				return KStream.theEmptyStream;
			
			if(exp != Compound.nil)
			{
				
				// The second argument is bound to m79952 by m82280 and checked by m82282. Each
				// surviving frame goes to call label 9, which passes the remaining list, env and
				// globals to m82278 for the third argument.
				return m82282(m82280(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
				
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable m82278(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the third argument to m79960 and guards it with z182287, then call label 8
			// sends the rest to z182283. A list that ends here fails, so (f a b) never reaches
			// this shape's branch.
			if(exp != Compound.nil)
			{
				
				return z182287(z182285(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
				
			}
			
			return KStream.theEmptyStream;
		}
		
		
		
		public Flowable z182283(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The fourth argument must be the last one, so forms with five or more arguments fail.
			// It is bound to z179965 and guarded by m82288 through z182291.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z182291(z182289(exp.car, cframe, env, globals), env, globals);
			
			return KStream.theEmptyStream;
		}
		
		
		
		
		public Flowable z182291(Flowable matchresult, Environment env, Globals globals)
		{
			// matchresult is the single-binding frame from z182289 or the empty stream. Adjoining
			// it to env lets the guard see the new binding before it is evaluated.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = m82288(env.adjoin((Frame) matchresult), globals);
				
				// Each else binds to the nearest unmatched if: the first to the FALSE test and the
				// second to isSingletonStream. An empty guard rejects, a single non-FALSE value
				// keeps the frame, FALSE rejects, and a multi-valued result goes through call
				// label 7, which yields the frame once per non-FALSE value.
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		
		
		public Flowable m82288(Environment env, Globals globals)
		{
			// Guard for the fourth argument of the m79954 shape, which calls z179953 with
			// (z179965's value, m79954()). m82284 and z182279 do the same for m79960 and m79952.
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.z179965).cross(Compound.consFunc, env.lookupVariable(xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z182289(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z179965, exp));
			return cframe;
		}
		
		
		
		public Flowable z182287(Flowable matchresult, Environment env, Globals globals)
		{
			// Same wrapper logic as z182291, applied to the third argument through m82284 and call
			// label 6.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = m82284(env.adjoin((Frame) matchresult), globals);
				
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		public Flowable m82284(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m79960).cross(Compound.consFunc, env.lookupVariable(xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable z182285(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m79960, exp));
			return cframe;
		}
		
		
		
		
		
		public Flowable m82282(Flowable matchresult, Environment env, Globals globals)
		{
			// Same wrapper logic, applied to the second argument through z182279 and call label 5.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = z182279(env.adjoin((Frame) matchresult), globals);
				
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		public Flowable z182279(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m79952).cross(Compound.consFunc, env.lookupVariable(xxxx.m79954).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		
		public Flowable m82280(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m79952, exp));
			return cframe;
		}
		
		public Flowable z182277(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches (z179973 a b c d) where b, c and d each pass z179953 against m79992(). Its
			// chain m82276, m82262 and z182267 mirrors m82292, m82278 and z182283 step for step.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
				return m82276(((Compound) exp).cdr, cframe, env, globals);
			
			
			
			return KStream.theEmptyStream;
		}
		
		public Flowable m82276(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
				exp = exp.cdr;
			}
			else
				
				return KStream.theEmptyStream;
			
			if(exp != Compound.nil)
			{
				
				// Call labels 4 and then 3 continue this chain the way 9 and 8 continue the m79954
				// chain.
				return m82266(m82264(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
				
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable m82262(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z182271(z182269(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
				
			}
			
			return KStream.theEmptyStream;
		}
		
		
		
		public Flowable z182267(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// As in z182283, exactly one element must remain here, so the four-argument form is
			// required.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z182275(z182273(exp.car, cframe, env, globals), env, globals);
			
			return KStream.theEmptyStream;
		}
		
		
		
		
		
		public Flowable z182275(Flowable matchresult, Environment env, Globals globals)
		{
			// Same wrapper logic as z182291, applied to the fourth argument through m82272 and
			// call label 2; z182271 and m82266 use labels 1 and 0.
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = m82272(env.adjoin((Frame) matchresult), globals);
				
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		
		public Flowable m82272(Environment env, Globals globals)
		{
			// Calls z179953 with (z179965's value, m79992()); m82268 and z182263 make the same
			// call for m79960 and m79952.
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.z179965).cross(Compound.consFunc, env.lookupVariable(xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		
		public Flowable z182273(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z179965, exp));
			return cframe;
		}
		
		
		
		public Flowable z182271(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = m82268(env.adjoin((Frame) matchresult), globals);
				
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		public Flowable m82268(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m79960).cross(Compound.consFunc, env.lookupVariable(xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable z182269(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m79960, exp));
			return cframe;
		}
		
		
		
		public Flowable m82266(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable matchfunctorialresult = null;
				
				matchfunctorialresult = z182263(env.adjoin((Frame) matchresult), globals);
				
				if(matchfunctorialresult == KStream.theEmptyStream)
					matchfunctorialresult = KStream.theEmptyStream;
				else
				if(matchfunctorialresult.isSingletonStream())
					if(matchfunctorialresult != Globals.FALSE)
						matchfunctorialresult = matchresult;
				else
						matchfunctorialresult = KStream.theEmptyStream;
				else
					matchfunctorialresult = matchfunctorialresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				return matchfunctorialresult;
			}
		}
		
		
		
		public Flowable z182263(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m79952).cross(Compound.consFunc, env.lookupVariable(xxxx.m79992).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		
		public Flowable m82264(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m79952, exp));
			return cframe;
		}
		
		
		
		/// <summary>
		/// Continuation dispatcher, where state is whatever array was stored with the label. Labels
		/// 0, 1, 2, 5, 6 and 7 get one value of a multi-valued guard: a non-FALSE value returns the
		/// saved frame from state[0], and FALSE returns the empty stream. Labels 3, 4, 8 and 9 get
		/// a frame that passed a guard, with state holding the remaining list, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable matchfunctorialresult = null;
			
			switch(label)
			{
				case 0:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				case 1:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				
				case 2:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				
				case 3:
					
					// Label 3 matches the fourth argument of the m79992 shape on a frame that
					// already holds m79970, m79952 and m79960.
					matchfunctorialresult = z182267((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				case 4:
					
					matchfunctorialresult = m82262((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
				case 5:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				
				case 6:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				
				case 7:
					if(arg != Globals.FALSE)
						matchfunctorialresult = (Flowable) state[0];
				else
						return KStream.theEmptyStream;
					break;
				
				
				
				case 8:
					
					// Label 8 matches the fourth argument of the m79954 shape.
					matchfunctorialresult = z182283((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				case 9:
					
					matchfunctorialresult = m82278((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				
				
			}
			
			// A label with no case falls through the switch and returns null.
			return matchfunctorialresult;
		}
		
		
		/// <summary>
		/// Branch bodies for the ifinternalfunction objects created in z182261, where each branch
		/// has its own pair of labels.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable matchfunctorialresult = null;
			
			switch(label)
			{
				
				
				
				
				case 147:
					
					// Label 147 serves the two-argument z179973 shape and returns z179981 applied
					// to (m79982(m79944(m1988), z15157), z179983(z179987(m80008))).
					return env.lookupVariable(xxxx.z179981).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(xxxxx.m1988.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15157.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z179983).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				
				
				case 148:
					
					// Labels 144, 146 and 148 return the value bound to m79988 itself and do not
					// call it.
					return env.lookupVariable(xxxx.m79988);
				
				
				case 145:
					
					return m82294(env, globals);
				
				
				case 146:
					
					return env.lookupVariable(xxxx.m79988);
				
				
				case 143:
					
					// Label 143 serves the first four-argument shape and works like 147, except
					// that z179983 receives z179987 of m79952, m79960 and z179965 in that order.
					return env.lookupVariable(xxxx.z179981).apply(env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(xxxxx.m1988.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z15157.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z179983).apply(env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m79952).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m79960).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.z179965).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				
				
				case 144:
					
					return env.lookupVariable(xxxx.m79988);
				
				 
				
			}
			
			// Reached only for a label with no case, and since the variable is never assigned,
			// that returns null.
			return matchfunctorialresult;
		}
	}
}
