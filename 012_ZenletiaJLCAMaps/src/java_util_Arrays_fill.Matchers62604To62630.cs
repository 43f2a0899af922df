/*
 * Pattern-matching steps for a closure: functor checks strip the head of a compound expression,
 * element matchers bind each argument to a variable in the current frame, and guard methods
 * evaluate a predicate in the environment extended by that frame to keep or drop the match. A
 * bound Frame is returned as a one-result match stream, while KStream.theEmptyStream means no
 * match, so every step short-circuits on it. Argument lists are matched one element at a time,
 * with the tail handed to a GenericInternalFunction continuation whose numeric id selects the next
 * step. Guards yielding several results are deferred through flatmap.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public partial class java_util_Arrays_fill : ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to m58936 to a two-element list: the value bound to m58916,
		/// and z161989 applied to (m62092 called with no arguments, xxxxx.m984). It has the same
		/// shape as z162605 but uses m62092 where z162605 uses m62066.
		/// </summary>
		public Flowable z162629(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62092).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the whole expression under m58916 without inspecting it; the extended frame itself
		/// is the single match result.
		/// </summary>
		public Flowable m62630(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, exp));
			return cframe;
		}
		public Flowable z162627(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check against z158835 is a failed match; otherwise only the
			// arguments after the functor are matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null)
			{
				return m62626(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m62626(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: with arguments a and b, a is bound to z158831
			// and b to m58832, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m62624(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check against z158847, after which the arguments are matched element by
			// element, starting with z162623.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null)
			{
				return z162623(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z162623(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Binds the first argument under m58916, keeps it only if the z162605 guard holds,
				// and for each surviving frame hands the rest of the list to continuation 59; an
				// empty argument list fails outright.
				return m62608(m62606(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 59, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m62604(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same pattern as z162623: binds the head under z158917, guards it with m62610,
				// and passes the tail to continuation 58.
				return z162613(z162611(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 58, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable z162609(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same pattern again: binds the head under m58918, guards it with m62618, and
				// passes the tail to continuation 57.
				return m62618(m62616(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 57, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m62614(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a list with exactly one element left, so an empty list or trailing
			// extra elements fail; no continuation follows, so the guarded frame is the final
			// result.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m62622(m62620(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m62622(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match skips the guard, so the predicate is never evaluated without its
			// bindings.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// The predicate runs in env extended with the match frame, so the value just bound
			// under z158919 is visible to it.
			result = z162619(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// A single result decides directly: anything but the Globals.FALSE object accepts,
				// and the original frame is returned rather than the predicate's value.
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				// Several predicate results are deferred to continuation 56, which receives them
				// together with the frame.
				result = result.flatmap(new GenericInternalFunction(this, 56, matchresult));
			}
			return result;
		}
		public Flowable z162619(Environment env, Globals globals)
		{
			// Applies m58936 to the list (value of z158919, m62066 called with no arguments),
			// built by consing each value onto Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158919).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62066).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable m62620(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158919, exp));
			return cframe;
		}
		public Flowable m62618(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// Guard for the m58918 binding, evaluated with the frame adjoined to env; the empty,
			// single and multiple result cases follow m62622.
			result = z162615(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				// Multiple guard results go to continuation 55 with the frame.
				result = result.flatmap(new GenericInternalFunction(this, 55, matchresult));
			}
			return result;
		}
		public Flowable z162615(Environment env, Globals globals)
		{
			// Applies m58936 to (value of m58918, z160521 called with no arguments).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160521).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable m62616(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918, exp));
			return cframe;
		}
		public Flowable z162613(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// Guard for the z158917 binding; a single non-FALSE result returns the frame, and a
			// FALSE or empty result drops it.
			result = m62610(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				// Multiple guard results go to continuation 54 with the frame.
				result = result.flatmap(new GenericInternalFunction(this, 54, matchresult));
			}
			return result;
		}
		public Flowable m62610(Environment env, Globals globals)
		{
			// Applies m58936 to (value of z158917, z160521 called with no arguments), the same
			// predicate form z162615 uses for m58918.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z160521).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable z162611(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, exp));
			return cframe;
		}
		public Flowable m62608(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// Guard for the m58916 binding made by m62606, evaluated with that frame adjoined.
			result = z162605(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				// Multiple guard results go to continuation 53 with the frame.
				result = result.flatmap(new GenericInternalFunction(this, 53, matchresult));
			}
			return result;
		}
		public Flowable z162605(Environment env, Globals globals)
		{
			// Applies m58936 to (value of m58916, z161989 applied to (m62066 called with no
			// arguments, xxxxx.m984)).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62066).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable m62606(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, exp));
			return cframe;
		}
	}
}
