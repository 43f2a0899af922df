/*
 * Matches an expression list element by element against a rule pattern, yielding a stream of
 * binding frames, one per way it matches, or the empty stream when it does not. Each list step
 * binds the head element to a pattern variable in the current frame and runs a guard over that
 * binding. On success, flatmap hands the tail, env and globals to a numbered
 * GenericInternalFunction continuation. Each guard evaluates a call in env adjoined with the new
 * frame: a single non-FALSE result keeps the frame, while FALSE or no result drops it, and several
 * results are flatmapped further. Steps that also test for a nil cdr close a match by requiring
 * exactly one element left.
 */
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Maps
{


	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// Binds the head through m64994 and guards it through m64996, then passes the tail to
		/// continuation 104 for every frame that survives; a nil list yields no frames, so this
		/// step needs at least one element.
		/// </summary>
		public Flowable z165011(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return m64996(m64994(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 104, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	/// <summary>
	/// Same shape as z165011, with z164999 binding, z165001 guarding and continuation 103 taking
	/// the tail.
	/// </summary>
	public Flowable m64992(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return z165001(z164999(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 103, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	/// <summary>
	/// Same shape again, with m65004 binding, m65006 guarding and continuation 102 taking the tail.
	/// </summary>
	public Flowable z164997(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return m65006(m65004(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 102, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	public Flowable m65002(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list: a longer list fails here just as the empty list
			// does, so this step ends the matched sequence without any continuation.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
				return m65010(m65008(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

	/// <summary>
	/// Guard for the binding made by m65008; the frame is both the match result and, cast back to
	/// Frame, the layer adjoined to env so the guard can see the new binding.
	/// </summary>
	public Flowable m65010(Flowable matchresult, Environment env, Globals globals)
		{
			// An earlier failure short-circuits, so the guard is never evaluated for it.
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchres = null;
			matchres = z165007(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)matchres == (object)KStream.theEmptyStream)
				matchres = KStream.theEmptyStream;
			else if (matchres.isSingletonStream())
			{
				// Compares the result object itself with Globals.FALSE, so only that value
				// rejects; any other single value keeps the original frame rather than the guard's
				// value.
				if ((object)matchres != (object)Globals.FALSE)
					matchres = matchresult;
				else
					matchres = KStream.theEmptyStream;
			}
			else
				matchres = matchres.flatmap((InternalFunction)new GenericInternalFunction(this, 101, new object[] { matchresult }));
			// With several guard results, this is the flatmap of them through continuation 101,
			// which carries the original frame along with each result.
			return matchres;
		}

	public Flowable z165007(Environment env, Globals globals)
		{
			// Builds the argument list (value bound to m64708, result of calling z164697 with no
			// arguments) by consing onto nil, then applies the function bound to z164689 to it;
			// both applies get a null frame.
			return env.lookupVariable((Sexp)(xxxx.z164689)).apply(((Flowable)env.lookupVariable((Sexp)(xxxx.m64708))).cross((InternalFunction)Compound.consFunc, ((Flowable)((Flowable)env.lookupVariable((Sexp)(xxxx.z164697))).apply(Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

	public Flowable m65008(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m64708 to the element; the frame is returned as a Flowable and serves as the
			// single match, and z165007 reads the variable back through env.lookupVariable.
			cframe = cframe.addBinding(new Binding((Sexp)(xxxx.m64708), (Flowable)exp));
			return cframe;
		}

	public Flowable m65006(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchres = null;
			// Same guard protocol as m65010, here over the z164703 binding, with continuation 100
			// for multiple results.
			matchres = z165003(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)matchres == (object)KStream.theEmptyStream)
				matchres = KStream.theEmptyStream;
			else if (matchres.isSingletonStream())
			{
				if ((object)matchres != (object)Globals.FALSE)
					matchres = matchresult;
				else
					matchres = KStream.theEmptyStream;
			}
			else
				matchres = matchres.flatmap((InternalFunction)new GenericInternalFunction(this, 100, new object[] { matchresult }));
			return matchres;
		}

	public Flowable z165003(Environment env, Globals globals)
		{
			// Same call as z165007, but the first argument is the value bound to z164703.
			return env.lookupVariable((Sexp)(xxxx.z164689)).apply(((Flowable)env.lookupVariable((Sexp)(xxxx.z164703))).cross((InternalFunction)Compound.consFunc, ((Flowable)((Flowable)env.lookupVariable((Sexp)(xxxx.z164697))).apply(Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

	public Flowable m65004(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z164703, which z165003 reads back once the frame is adjoined.
			cframe = cframe.addBinding(new Binding((Sexp)(xxxx.z164703), (Flowable)exp));
			return cframe;
		}

	public Flowable z165001(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchres = null;
			// Same guard protocol over the m64558 binding, with continuation 99 for multiple
			// results.
			matchres = m64998(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)matchres == (object)KStream.theEmptyStream)
				matchres = KStream.theEmptyStream;
			else if (matchres.isSingletonStream())
			{
				if ((object)matchres != (object)Globals.FALSE)
					matchres = matchresult;
				else
					matchres = KStream.theEmptyStream;
			}
			else
				matchres = matchres.flatmap((InternalFunction)new GenericInternalFunction(this, 99, new object[] { matchresult }));
			return matchres;
		}

	public Flowable m64998(Environment env, Globals globals)
		{
			// Same call shape, with the value bound to m64558 as the first argument.
			return env.lookupVariable((Sexp)(xxxx.z164689)).apply(((Flowable)env.lookupVariable((Sexp)(xxxx.m64558))).cross((InternalFunction)Compound.consFunc, ((Flowable)((Flowable)env.lookupVariable((Sexp)(xxxx.z164697))).apply(Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

	public Flowable z164999(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m64558, which m64998 reads back.
			cframe = cframe.addBinding(new Binding((Sexp)(xxxx.m64558), (Flowable)exp));
			return cframe;
		}

	public Flowable m64996(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchres = null;
			// Same guard protocol over the z164557 binding, with continuation 98 for multiple
			// results.
			matchres = z164993(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)matchres == (object)KStream.theEmptyStream)
				matchres = KStream.theEmptyStream;
			else if (matchres.isSingletonStream())
			{
				if ((object)matchres != (object)Globals.FALSE)
					matchres = matchresult;
				else
					matchres = KStream.theEmptyStream;
			}
			else
				matchres = matchres.flatmap((InternalFunction)new GenericInternalFunction(this, 98, new object[] { matchresult }));
			return matchres;
		}

	public Flowable z164993(Environment env, Globals globals)
		{
			// Nested call: the function bound to m64690 is applied to (result of calling z164971
			// with no arguments, the constant xxxxx.m392), and the outer z164689 function gets
			// (value bound to z164557, that result).
			return env.lookupVariable((Sexp)(xxxx.z164689)).apply(((Flowable)env.lookupVariable((Sexp)(xxxx.z164557))).cross((InternalFunction)Compound.consFunc, ((Flowable)((Flowable)env.lookupVariable((Sexp)(xxxx.m64690))).apply(((Flowable)((Flowable)env.lookupVariable((Sexp)(xxxx.z164971))).apply(Compound.nil, null, globals)).cross((InternalFunction)Compound.consFunc, ((Sexp)(xxxxx.m392)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

	public Flowable m64994(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z164557, which z164993 reads back.
			cframe = cframe.addBinding(new Binding((Sexp)(xxxx.z164557), (Flowable)exp));
			return cframe;
		}

	public Flowable z164991(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check against z164561 means no match; otherwise the cdr of
			// the checked compound is matched by m64990.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(xxxx.z164561))) != null)
				return m64990(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

	public Flowable m64990(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// The head goes to z164969 with no guard here, and each frame it yields carries
				// the tail into continuation 97.
				return z164969(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 97, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	public Flowable z164967(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// The head is matched through z164973 and z164975, and the tail goes to
				// continuation 96 for each resulting frame.
				return z164975(z164973(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 96, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	public Flowable m64970(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// The head is matched through m64978 and m64980, and the tail goes to continuation
				// 95.
				return m64980(m64978(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 95, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	public Flowable m64976(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				// The head is matched through z164983 and z164985, and the tail goes to
				// continuation 94.
				return z164985(z164983(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 94, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

	public Flowable z164981(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Closing step needing exactly one element, matched through z164987 and guarded by
			// z164989, with nothing after it.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
				return z164989(z164987(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

	public Flowable z164989(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable matchres = null;
			// The guard comes from m64986 over the frame made by z164987, and continuation 93
			// handles multi-valued results.
			matchres = m64986(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)matchres == (object)KStream.theEmptyStream)
				matchres = KStream.theEmptyStream;
			else if (matchres.isSingletonStream())
			{
				if ((object)matchres != (object)Globals.FALSE)
					matchres = matchresult;
				else
					matchres = KStream.theEmptyStream;
			}
			else
				matchres = matchres.flatmap((InternalFunction)new GenericInternalFunction(this, 93, new object[] { matchresult }));
			return matchres;
		}
	}
}
