/*
 * Matches an argument-list expression against a fixed sequence of element patterns and yields a
 * stream of binding frames, with KStream.theEmptyStream meaning no match at every step. z127199
 * checks the expression's functor and hands its arguments to list walkers that take one element at
 * a time. Each walker binds the element to a pattern variable (z127193, z127115 or z127109), runs
 * a guard that applies the looked-up predicate z126803 to that variable's value and a second
 * computed value, and goes on to the rest of the list through a GenericInternalFunction whose
 * integer index picks the next step.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
	public partial class java_io_PrintWriter_write : ClosureAtom
	{
		/// <summary>
		/// Guard for a frame binding z127193. It fails on an empty input, evaluates the condition
		/// in env extended with the frame, and, for example, keeps the incoming frame on a single
		/// non-FALSE result but drops it on a single Globals.FALSE.
		/// </summary>
		public Flowable z127213(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			// Adjoining the match frame is what lets the condition's lookupVariable calls see the
			// binding just added.
			res = m27210(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					// On a passing test the original frame is returned, not the condition's value,
					// so later steps keep receiving frames.
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 8, new Object[] { matchresult })));
			return res;
		}

		/// <summary>
		/// Applies z126803 to a two-element list made with cross and consFunc: the value bound to
		/// z127193, and the result of calling m26842 with no arguments.
		/// </summary>
		public Flowable m27210(Environment env, Globals globals) { return ((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).cross(Compound.consFunc, (env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)); }
		/// <summary>
		/// Binds the matched element to z127193 and returns the frame that addBinding produces.
		/// </summary>
		public Flowable z127211(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, ((Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Same guard shape as z127213, but it tests z127115 through m27206 and routes multi-valued
		/// results to step 7.
		/// </summary>
		public Flowable z127209(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			res = m27206(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 7, new Object[] { matchresult })));
			return res;
		}

		/// <summary>
		/// Same shape as m27210, but the first argument is the value bound to z127115.
		/// </summary>
		public Flowable m27206(Environment env, Globals globals) { return ((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).cross(Compound.consFunc, (env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)); }
		public Flowable z127207(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, ((Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Guard for z127109, with step 6 handling a condition that yields several values.
		/// </summary>
		public Flowable m27204(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			res = z127201(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 6, new Object[] { matchresult })));
			return res;
		}

		/// <summary>
		/// The second argument here is nested: m26910 applied to the result of z126825() followed
		/// by the constant m984, instead of a bare m26842 call.
		/// </summary>
		public Flowable z127201(Environment env, Globals globals) { return ((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109).cross(Compound.consFunc, (env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26910).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126825).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx).m984)).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)); }
		public Flowable m27202(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127109, ((Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Entry point: wfeFunctorCheckExpression returns null when the functor does not match
		/// m26748, and that case fails with an empty stream.
		/// </summary>
		public Flowable z127199(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var resexp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748);
			if((resexp!=null)){
				// The cdr drops the head, so only the argument list is matched.
				return m27198(((Compound)(resexp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails. Otherwise the first element is matched from cframe, and
		/// step 5 goes on with the rest, env and globals for each resulting frame.
		/// </summary>
		public Flowable m27198(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
				return ((m27182(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 5, new Object[] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the head to z127193, filters the frame through the z127187 guard, and continues on
		/// the tail via step 4. A nil list fails instead of matching.
		/// </summary>
		public Flowable m27180(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
				return ((z127187(z127185(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 4, new Object[] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as m27180, but the head is bound to z127115 and tested by m27192, with step 3
		/// continuing on the tail.
		/// </summary>
		public Flowable z127183(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
				return ((m27192(m27190(exp.car, cframe, env, globals), env, globals)).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals })));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a list with exactly one element left: (a) goes on to bind and test a, while
		/// () or (a b) return the empty stream. No continuation is needed because this is the last
		/// element.
		/// </summary>
		public Flowable m27188(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil&&exp.cdr==Compound.nil)
				return z127197(z127195(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard for the final element's z127193 binding. A condition yielding several values goes
		/// to step 2.
		/// </summary>
		public Flowable z127197(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			res = m27194(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 2, new Object[] { matchresult })));
			return res;
		}

		/// <summary>
		/// Same computation as m27210, used for the final element.
		/// </summary>
		public Flowable m27194(Environment env, Globals globals) { return ((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).cross(Compound.consFunc, (env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)); }
		public Flowable z127195(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, ((Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Guard for the z127115 binding made by m27190. A condition yielding several values goes
		/// to step 1.
		/// </summary>
		public Flowable m27192(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			res = z127189(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 1, new Object[] { matchresult })));
			return res;
		}

		public Flowable z127189(Environment env, Globals globals) { return ((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply((env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).cross(Compound.consFunc, (env).lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)); }
		public Flowable m27190(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, ((Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Guard for the z127193 binding made in m27180. A condition yielding several values goes
		/// to step 0 with the frame captured.
		/// </summary>
		public Flowable z127187(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable res = null;
			res = m27184(env.adjoin((Frame)matchresult), globals);
			if (res==KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else
				if(res.isSingletonStream()){
					if (res!=Globals.FALSE)
						res = matchresult;
					else res = KStream.theEmptyStream;
				}
			else
			res = ((res).flatmap(new GenericInternalFunction(this, 0, new Object[] { matchresult })));
			return res;
		}
	}
}
