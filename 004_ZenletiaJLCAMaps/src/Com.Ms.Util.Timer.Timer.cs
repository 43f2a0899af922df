/*
 * Matches an argument list against a sequence of patterns, one element at a time, and produces a
 * stream of binding frames, with the empty stream meaning no match. Binder methods add one element
 * to the current frame under a fixed variable key. Guard methods then run a test in the
 * environment extended by that frame. Each test applies the function bound to z15809 to a
 * two-element argument list. A match keeps the frame, and a test that yields several values is
 * flatmapped through numbered continuations of GenericInternalFunction that carry the rest of the
 * list, env and globals forward.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_util_Timer_Timer : ClosureAtom
	{
		
		/// <summary>
		/// Needs at least one element: the head goes through binder m8262 and guard m8264, and each
		/// surviving frame is passed to continuation 25 together with the tail, so the remaining
		/// elements are matched per frame.
		/// </summary>
		public Flowable z18255(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return m8264(m8262(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one element is left; a longer or empty list yields the empty
		/// stream rather than being partly matched.
		/// </summary>
		public Flowable m8260(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				if (exp.cdr == Compound.nil)
					return m8268(m8266(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the m5656 binding made by m8266; the empty stream from an earlier step
		/// short-circuits without running the test.
		/// </summary>
		public Flowable m8268(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable baseresult = KStream.theEmptyStream;
				// The test sees the new bindings because env is adjoined with the match frame
				// before z18265 evaluates.
				baseresult = z18265(env.adjoin((Frame) matchresult), globals);
				if (baseresult == KStream.theEmptyStream)
				{
					baseresult = KStream.theEmptyStream;
				}
				else 
				{
					// A single non-FALSE value accepts the frame unchanged. For example, a test
					// yielding one true value returns matchresult, while one FALSE value yields
					// the empty stream.
					if (baseresult.isSingletonStream())
					{
						if (baseresult != Globals.FALSE)
						{
							baseresult = matchresult;
						}
						else
							baseresult = KStream.theEmptyStream;
					}
					else
					{
						// A test that yields several values is handled lazily by continuation 24,
						// which receives the original frame so that it can keep or drop it for
						// each value.
						baseresult = baseresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { matchresult }));
					}
				}
				return baseresult;
			}
		}
		
		/// <summary>
		/// Builds the argument list (value of m5656, result of calling z18201 with no arguments)
		/// and applies the function bound to z15809 to it.
		/// </summary>
		public Flowable z18265(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z18201).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Unconditional binder: any element is accepted under key m5656. The returned frame is
		/// itself the match result that the guard inspects.
		/// </summary>
		public Flowable m8266(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Same accept or reject rules as m8268, but runs test z18261 and falls back to
		/// continuation 23.
		/// </summary>
		public Flowable m8264(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable baseresult = KStream.theEmptyStream;
				baseresult = z18261(env.adjoin((Frame) matchresult), globals);
				if (baseresult == KStream.theEmptyStream)
				{
					baseresult = KStream.theEmptyStream;
				}
				else 
				{
					if (baseresult.isSingletonStream())
					{
						if (baseresult != Globals.FALSE)
						{
							baseresult = matchresult;
						}
						else
							baseresult = KStream.theEmptyStream;
					}
					else
					{
						baseresult = baseresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { matchresult }));
					}
				}
				return baseresult;
			}
		}
		
		/// <summary>
		/// Compares the m15655 binding, through z15809, with the zero-argument result of z15821.
		/// </summary>
		public Flowable z18261(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the head element under z15655 so that z18261 can look it up after adjoining.
		/// </summary>
		public Flowable m8262(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Guard using test m8256. Multi-valued results continue through continuation 22 with the
		/// frame.
		/// </summary>
		public Flowable z18259(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable baseresult = KStream.theEmptyStream;
				baseresult = m8256(env.adjoin((Frame) matchresult), globals);
				if (baseresult == KStream.theEmptyStream)
				{
					baseresult = KStream.theEmptyStream;
				}
				else 
				{
					if (baseresult.isSingletonStream())
					{
						if (baseresult != Globals.FALSE)
						{
							baseresult = matchresult;
						}
						else
							baseresult = KStream.theEmptyStream;
					}
					else
					{
						baseresult = baseresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { matchresult }));
					}
				}
				return baseresult;
			}
		}
		
		/// <summary>
		/// Pairs the z15637 binding with the zero-argument result of m8196 as arguments to z15809.
		/// </summary>
		public Flowable m8256(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binder for z15637, which is read by m8256.
		/// </summary>
		public Flowable z18257(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Guard using test z18251. Multi-valued results continue through continuation 21.
		/// </summary>
		public Flowable m8254(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable baseresult = KStream.theEmptyStream;
				baseresult = z18251(env.adjoin((Frame) matchresult), globals);
				if (baseresult == KStream.theEmptyStream)
				{
					baseresult = KStream.theEmptyStream;
				}
				else 
				{
					if (baseresult.isSingletonStream())
					{
						if (baseresult != Globals.FALSE)
						{
							baseresult = matchresult;
						}
						else
							baseresult = KStream.theEmptyStream;
					}
					else
					{
						baseresult = baseresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { matchresult }));
					}
				}
				return baseresult;
			}
		}
		
		/// <summary>
		/// Unlike the other tests, the second argument calls m5828 with a one-element list holding
		/// the constant m8190 instead of no arguments.
		/// </summary>
		public Flowable z18251(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8190).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binder for m5636, which is read by z18251.
		/// </summary>
		public Flowable m8252(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, ((Flowable) exp)));
			return cframe;
		}
		
		/// <summary>
		/// Entry point: the expression must have functor m5640. A null from the helper means a
		/// mismatch and gives the empty stream, while a match passes only the argument list (cdr)
		/// on.
		/// </summary>
		public Flowable z18249(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return m8248(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument is bound under m5632 with no test, so any value matches. A missing
		/// first argument fails at once.
		/// </summary>
		public Flowable m8248(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// A second argument is required and is matched by z18231 and z18233, with the rest
			// left to continuation 20.
			if (!(exp == Compound.nil))
			{
				return z18233(z18231(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same head-then-tail scheme as z18255, using m8236 and m8238 for the head and
		/// continuation 19 for the tail.
		/// </summary>
		public Flowable z18229(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return m8238(m8236(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same scheme again, with z18241 and z18243 for the head and continuation 18 for the tail.
		/// </summary>
		public Flowable m8234(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return z18243(z18241(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last-element matcher like m8260: it fails unless exactly one element remains, then binds
		/// and tests it through z18245 and z18247.
		/// </summary>
		public Flowable z18239(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				if (exp.cdr == Compound.nil)
					return z18247(z18245(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard running test m8244, with continuation 17 for multi-valued results.
		/// </summary>
		public Flowable z18247(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable baseresult = KStream.theEmptyStream;
				baseresult = m8244(env.adjoin((Frame) matchresult), globals);
				if (baseresult == KStream.theEmptyStream)
				{
					baseresult = KStream.theEmptyStream;
				}
				else 
				{
					if (baseresult.isSingletonStream())
					{
						if (baseresult != Globals.FALSE)
						{
							baseresult = matchresult;
						}
						else
							baseresult = KStream.theEmptyStream;
					}
					else
					{
						baseresult = baseresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { matchresult }));
					}
				}
				return baseresult;
			}
		}
		
		/// <summary>
		/// Same expression as z18265: the m5656 binding is tested against the result of z18201.
		/// </summary>
		public Flowable m8244(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z18201).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds under m5656, the key that m8244 reads.
		/// </summary>
		public Flowable z18245(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, ((Flowable) exp)));
			return cframe;
		}
	}
}
