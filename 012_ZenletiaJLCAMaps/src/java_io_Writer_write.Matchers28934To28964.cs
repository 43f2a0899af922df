/*
 * Matches s-expression terms against fixed functors and binds their arguments into an evaluator
 * Frame, returning the outcome as a Flowable stream in which KStream.theEmptyStream means no
 * match. Each chain runs in the same order: a functor check strips the head with
 * WfeHelper.wfeFunctorCheckExpression, an argument matcher checks the shape of the remaining list,
 * a binder adds Bindings to the frame, and a guard evaluates a test in env adjoined with that
 * frame to keep or drop the match. Multi-argument chains match the first argument directly and
 * flatmap the rest through GenericInternalFunction objects built with this instance and a numeric
 * tag. The frame is threaded through the calls, while env and globals are passed along unchanged.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_Writer_write:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{

		/// <summary>
		/// Matcher that accepts any expression: it ignores expr, env and globals and returns the
		/// incoming frame unchanged, so the match always succeeds with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28964(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){




			// A Frame is itself a Flowable, so a successful match can be returned directly as a
			// single result.
			return  cframe;
		}

		/// <summary>
		/// Entry point of a one-argument chain: it succeeds only when exp has the functor
		/// Symbols.m26752, and then passes the argument list to m28962.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128963(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression returns null on a functor mismatch. Otherwise exp is
			// reassigned to the value it returns, and the cast to Compound depends on that value
			// being a compound term whose cdr is the argument list.
			if ((exp = 
			WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26752
			)) != null)
				return m28962(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			// A functor mismatch is reported as the empty stream rather than null. Callers compare
			// by reference against KStream.theEmptyStream.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an argument list of exactly one element. For example, for (f a) the cdr is (a),
		/// so exp.car is a and exp.cdr is nil. The single argument is bound by z128959 and the
		/// resulting frame is checked by the guard z128961.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28962(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The first test rejects an empty list and the second rejects lists with two or more
			// elements, so (f) and (f a b) both fall through to no match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z128961(z128959(exp.car, cframe,env,globals),env,globals);
			// A wrong argument count gives no match, never a partial frame.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard that keeps or drops a candidate match. It evaluates the test m28958 in env
		/// extended with the match frame, so the test sees the new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128961(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// An earlier failure short-circuits here, so the test is never evaluated and the cast
			// to Frame below never sees the empty stream.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localsEnvreturn=null;
			// env.adjoin puts the match frame in front of env. matchresult must actually be a
			// Frame at this point, or the cast throws.
			localsEnvreturn = m28958(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			// Three outcomes: an empty test result means no match. A single value other than
			// Globals.FALSE keeps the original frame, and Globals.FALSE alone rejects it. A
			// multi-valued result is flatmapped through internal function 30 with the frame
			// attached, so the keep-or-drop decision is made per value there.
			if (localsEnvreturn == KStream.theEmptyStream)
				localsEnvreturn = KStream.theEmptyStream;
			else if (localsEnvreturn.isSingletonStream())
				if (localsEnvreturn != Globals.FALSE)
					localsEnvreturn = matchresult;
				else localsEnvreturn = KStream.theEmptyStream;
			else
				localsEnvreturn =
				localsEnvreturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,matchresult));
			// On success the caller receives the binding frame itself, not the test's value.
			return localsEnvreturn;
		}
		/// <summary>
		/// Builds and runs the guard test. It looks up z126803 in the extended env and applies it
		/// to a two-element argument list: the value bound to m26802 by the matcher, and the result
		/// of applying m26910 to the list made of z126825 called with no arguments followed by
		/// Constants.m984.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28958(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Each cross with Compound.consFunc adds one element to an argument list, and
			// Compound.nil ends the list. apply with Compound.nil as its first argument calls the
			// looked-up value with an empty argument list.
			return env.lookupVariable(Symbols.z126803).apply(env.lookupVariable(Symbols.m26802).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m26910).apply(env.lookupVariable(Symbols.z126825).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.m984.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the whole single argument, uninspected, to Symbols.m26802. The cast to Flowable
		/// throws if the Sexp is not also a Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128959(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// addBinding's result is assigned back to cframe, and the caller works with that
			// returned frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			// Returns the frame holding the one new binding. The guard then reads it through env.
			return cframe;
		}
		/// <summary>
		/// Entry point of a multi-argument chain: it requires the functor Symbols.m26748 and hands
		/// the arguments to m28956.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128957(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Returns null on mismatch. A match replaces exp with the value
			// wfeFunctorCheckExpression returns, whose cdr holds the argument list.
			if ((exp = 
			WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26748
			)) != null)
				return m28956(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			// Any other functor gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a non-empty argument list. The first argument goes to the z126745 matcher
		/// z128951, and every resulting frame is flatmapped through internal function 29 together
		/// with the remaining arguments, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28956(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// An empty argument list skips straight to the empty stream. If z128951 fails, the
			// flatmap is applied to the empty stream instead.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z128951(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,29,exp.cdr,env,globals));return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-argument shape check as m28962, but it binds with z128953 and guards with
		/// z128955.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128949(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The argument list must be non-nil and must end after its first element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z128955(z128953(exp.car, cframe,env,globals),env,globals);
			// Zero or several arguments give no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for z128949's frame. Its logic matches z128961 except that multi-valued test
		/// results go to internal function 28.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128955(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Skips the test when binding has already failed.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localsEnvreturn=null;
			// The test runs with the candidate frame adjoined, so it can read the m26802 binding.
			localsEnvreturn = m28952(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			// Empty means reject, a single non-FALSE value keeps the frame, and Globals.FALSE
			// rejects. Streams with more than one value are deferred to function 28.
			if (localsEnvreturn == KStream.theEmptyStream)
				localsEnvreturn = KStream.theEmptyStream;
			else if (localsEnvreturn.isSingletonStream())
				if (localsEnvreturn != Globals.FALSE)
					localsEnvreturn = matchresult;
				else localsEnvreturn = KStream.theEmptyStream;
			else
				localsEnvreturn =
				localsEnvreturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,28,matchresult));
			// Returns the frame, the empty stream or the deferred stream.
			return localsEnvreturn;
		}
		/// <summary>
		/// Test that applies z126803 to the m26802 binding and to m26910 applied to (z126825 called
		/// with no arguments, Constants.m984). It has the same structure as m28958.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28952(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The nested cross calls build each argument list from its head element to its nil
			// terminator.
			return env.lookupVariable(Symbols.z126803).apply(env.lookupVariable(Symbols.m26802).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m26910).apply(env.lookupVariable(Symbols.z126825).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.m984.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the single argument to Symbols.m26802, the name the guard test looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128953(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The cast to Flowable requires that the argument Sexp also implements Flowable.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			// A frame is returned even though no check has happened yet. Acceptance is left to the
			// guard.
			return cframe;
		}
		/// <summary>
		/// Matches a term headed by Symbols.z126745 and passes its arguments to m28950.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128951(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression signals a mismatch with null.
			if ((exp = 
			WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z126745
			)) != null)
				return m28950(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			// A mismatched head gives the empty stream.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two arguments. Given (g a b), the first argument a is bound to z126741
		/// and the second, b, is bound to m26742. No guard follows, so the frame is returned as
		/// soon as both bindings are added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28950(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Length() counts list elements, so one or three arguments fail here.
			if (exp.Length() == 2) {
				// The first argument is cast to Flowable and bound to z126741.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z126741, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Moves to the second argument.
				exp = exp.cdr;
				// The second argument is bound to m26742 in the frame returned by the first
				// addBinding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26742, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				// The frame carries both bindings.
				return cframe;
				}
			// Any other argument count gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second entry point for the m26752 functor. It is routed to z128947, whose guard test has
		/// a different shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28948(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Returns null on mismatch, in which case the method returns no match.
			if ((exp = 
			WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26752
			)) != null)
				return z128947(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			// A different head gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-argument check: it binds through m28944 and then filters through m28946.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128947(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The argument list must be non-nil and have exactly one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m28946(m28944(exp.car, cframe,env,globals),env,globals);
			// Any other argument count gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for m28944's frame. Test results with more than one value are routed to internal
		/// function 27.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28946(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// A binding failure is passed on as is.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localsEnvreturn=null;
			// The candidate frame is adjoined to env so the test can see m26802.
			localsEnvreturn = z128943(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			// Empty rejects, a single non-FALSE value keeps the frame, and FALSE rejects. Anything
			// else is deferred to function 27.
			if (localsEnvreturn == KStream.theEmptyStream)
				localsEnvreturn = KStream.theEmptyStream;
			else if (localsEnvreturn.isSingletonStream())
				if (localsEnvreturn != Globals.FALSE)
					localsEnvreturn = matchresult;
				else localsEnvreturn = KStream.theEmptyStream;
			else
				localsEnvreturn =
				localsEnvreturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,matchresult));
			// Returns the surviving frame or a stream.
			return localsEnvreturn;
		}
		/// <summary>
		/// Simpler test: it applies z126803 to the list made of the m26802 value followed by the
		/// result of calling m26842 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128943(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The inner apply on Compound.nil calls m26842 with zero arguments. Its result becomes
			// the second element of the list.
			return env.lookupVariable(Symbols.z126803).apply(env.lookupVariable(Symbols.m26802).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m26842).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the lone argument to m26802 for the guard in m28946.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28944(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The argument must be a Flowable for the cast to succeed.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			// The frame is returned without any check of its own.
			return cframe;
		}
		/// <summary>
		/// Second multi-argument entry point for m26748. Its arguments go to z128941.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28942(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Returns null on mismatch.
			if ((exp = 
			WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m26748
			)) != null)
				return z128941(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			// Another head gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Like m28956, but the first argument goes to m28936 and the remaining arguments are
		/// flatmapped through internal function 26.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128941(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// When the argument list is empty, no matcher is tried.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m28936(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26,exp.cdr,env,globals));return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-argument check that binds through m28938 and guards through m28940.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28934(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The list must be non-nil with nil after its first element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
			exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m28940(m28938(exp.car, cframe,env,globals),env,globals);
			// Any other argument count gives no match.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for m28938's frame. Its test results with more than one value go to internal
		/// function 25.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28940(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// An earlier failure skips the test.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localsEnvreturn=null;
			// The candidate frame is adjoined so the test can read m26802.
			localsEnvreturn = z128937(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			// Empty rejects, a single non-FALSE value keeps the frame, and FALSE rejects. Anything
			// else is deferred to function 25.
			if (localsEnvreturn == KStream.theEmptyStream)
				localsEnvreturn = KStream.theEmptyStream;
			else if (localsEnvreturn.isSingletonStream())
				if (localsEnvreturn != Globals.FALSE)
					localsEnvreturn = matchresult;
				else localsEnvreturn = KStream.theEmptyStream;
			else
				localsEnvreturn =
				localsEnvreturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,matchresult));
			// Returns the frame, the empty stream or the deferred result.
			return localsEnvreturn;
		}
		/// <summary>
		/// Test built the same way as z128943: z126803 is applied to (m26802 value, result of
		/// calling m26842 with no arguments).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z128937(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The single cross onto Compound.nil ends the argument list after its second element.
			return env.lookupVariable(Symbols.z126803).apply(env.lookupVariable(Symbols.m26802).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m26842).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the argument to m26802 for the guard m28940.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m28938(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// The cast to Flowable throws if the argument Sexp is not a Flowable.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m26802, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			// Returns the extended frame for the guard to test.
			return cframe;
		}

	}

}
