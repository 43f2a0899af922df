/*
 * Rewrites one expression by pattern matching it against three shapes in turn. The argument list
 * is matched to bind a variable, and the head of that variable's value is tried first as a call
 * whose first argument is itself a two-part form, then as a plain two-argument call, then as
 * anything at all; the first shape that succeeds ends the search. Each matcher returns a Frame of
 * bindings on success and KStream.theEmptyStream on failure, and callers compare the result with
 * that stream by reference. Bindings are adjoined to the environment before any bound symbol is
 * looked up, because the builders read those symbols back from it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose apply entry point drives the matchers and builders below; call and ifmethod
	/// are callbacks that this class's own flatmap steps pass control back into.
	/// </summary>
	public class com_ms_directX_IDirectDraw_createPalette : ClosureAtom
	{
		public com_ms_directX_IDirectDraw_createPalette(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The exp argument is not used; only args and the closure's own environment feed the
		/// match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Binds Symbols.m55636 from args using the closure's stored env, not a per-call one.
			Environment matched = MUtils.mmpat(Symbols.m55636, args, env);
			return Transform(matched, globals);
		}

		/// <summary>
		/// The env parameter shadows the inherited field, so every lookup here sees the bindings
		/// made by apply.
		/// </summary>
		public Flowable Transform(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; anything after it is ignored.
			Sexp call = env.lookupVariable(Symbols.m55636).getHead();
			Flowable match = null;
			Frame empty = PairFrame.nil;
			// Order matters: the call-with-target shape is tried before the plain call shape, so
			// an input matching both is handled by this branch.
			if ((object)(match = MatchCallWithTarget(call, empty, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoins the head of the match result as the frame of bindings, so
				// Symbols.z155649, m55650, m55742 and z155743 become visible to the lookups below
				// and to ifmethod.
				env = env.adjoin((Frame)(object)match.getHead());
				// The stream from m56268 is flatmapped through an ifinternalfunction carrying
				// labels 102 and 101, the same labels ifmethod switches on, together with this
				// extended env.
				return env.lookupVariable(Symbols.m56268).apply(
					env.lookupVariable(Symbols.z155649).cross(Compound.consFunc,
						env.lookupVariable(Symbols.z156269).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null, globals).flatmap(new ifinternalfunction(102, 101, this, env, globals));
			}
			else if ((object)(match = MatchCall(call, empty, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Makes Symbols.m55742 and z155743, bound by BindCallArguments, visible to the
				// builders.
				env = env.adjoin((Frame)(object)match.getHead());
				// firstPart and secondPart have the same outer structure: m55670 applied to a
				// leading value, then m55672 over theexecuting of a one-element Compound with the
				// bound argument, then a trailing value. Argument lists are built right to left,
				// with cross and consFunc ending on Compound.nil.
				Flowable firstPart = env.lookupVariable(Symbols.m55670).apply(
					env.lookupVariable(Symbols.z155671).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						env.lookupVariable(Symbols.m55672).apply(
							MUtils.theexecuting(new Compound(Symbols.z155673, Compound.nil), env.lookupVariable(Symbols.m55742)).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc,
								env.lookupVariable(Symbols.m55684).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))),
					null, globals);
				// Same structure as firstPart, but it uses the second bound argument (z155743),
				// m56272 as the leading function and m55640 applied to a literal as the trailing
				// value.
				Flowable secondPart = env.lookupVariable(Symbols.m55670).apply(
					env.lookupVariable(Symbols.m56272).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						env.lookupVariable(Symbols.m55672).apply(
							MUtils.theexecuting(new Compound(Symbols.z155673, Compound.nil), env.lookupVariable(Symbols.z155743)).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc,
								env.lookupVariable(Symbols.m55640).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))),
					null, globals);
				// The result list starts with Globals.FALSE, and both parts go into one call to
				// z155669 as a two-element list.
				return env.lookupVariable(Symbols.m55666).apply(
					((Sexp)Globals.FALSE).cross(Compound.consFunc,
						env.lookupVariable(Symbols.z155667).apply(
							env.lookupVariable(Symbols.m55668).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc,
								Literals.m35598.cross(Compound.consFunc,
									env.lookupVariable(Symbols.z155669).apply(
										firstPart.cross(Compound.consFunc, secondPart.cross(Compound.consFunc, Compound.nil)),
										null, globals).cross(Compound.consFunc,
											env.lookupVariable(Symbols.m55640).apply(Literals.z135611.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))),
					null, globals);
			}
			else if ((object)(match = MatchAnything(call, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// A shape that matches nothing else still yields an empty Compound rather than
				// FALSE.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Does not inspect expr and succeeds with whatever frame it is given.
		/// </summary>
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Transform passes PairFrame.nil, so this returns that object, which is then compared
			// with the empty stream by reference.
			return cframe;
		}

		/// <summary>
		/// Succeeds only when exp has the functor Symbols.z155665; the arguments after the functor
		/// go to BindCallArguments.
		/// </summary>
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z155665)) != null)
				return BindCallArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments: for (f a b) the tail (a b) binds m55742 to a and z155743
		/// to b, while (f a) or (f a b c) yields the empty stream.
		/// </summary>
		public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m55742, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z155743, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Outer matcher for the target shape. The functor must be Symbols.z155657, and the first
		/// argument is matched further by MatchTarget.
		/// </summary>
		public Flowable MatchCallWithTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z155657)) != null)
				return MatchCallWithTargetArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails at once, before MatchTarget is reached.
		/// </summary>
		public Flowable MatchCallWithTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable targetMatches = MatchTarget(exp.car, cframe, env, globals);
				// The slot order (remaining args, env, globals) must match the casts in call for
				// label 0.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Each frame produced by the target match is passed back into call with label 0,
				// which binds the two remaining arguments on top of it.
				return targetMatches.flatmap(new GenericInternalFunction(this, 0, state));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same arity rule and bindings as BindCallArguments. Here cframe already holds the
		/// target's two bindings, so a full match carries four.
		/// </summary>
		public Flowable BindRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m55742, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z155743, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must itself be a form with functor Symbols.z155653.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z155653)) != null)
				return BindTargetParts(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the target form's two parts to z155649 and m55650. Any count other than two fails
		/// the whole call-with-target shape.
		/// </summary>
		public Flowable BindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z155649, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m55650, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callback entry for the flatmap in MatchCallWithTargetArguments. arg is the frame from
		/// the target match, and any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retn = null;
			if (label == 0)
				retn = BindRemainingArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			return retn;
		}

		/// <summary>
		/// Builds the value for the two labels given to ifinternalfunction. Both cases read the
		/// bindings adjoined in Transform, and unknown labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable retn = null;
			switch (label)
			{
				// Wraps z155649 and the literal m35598 through z155661 and m55660, and wraps
				// z155743 further through z156267 with m55662 of a literal.
				case 101:
					retn = env.lookupVariable(Symbols.m56266).apply(
						env.lookupVariable(Symbols.m55640).apply(Literals.z135597.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(Symbols.z155659).apply(
								env.lookupVariable(Symbols.m55660).apply(
									env.lookupVariable(Symbols.z155661).apply(env.lookupVariable(Symbols.z155649).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
										Literals.m35598.cross(Compound.consFunc, Compound.nil)),
									null, globals).cross(Compound.consFunc,
										env.lookupVariable(Symbols.m55662).apply(
											env.lookupVariable(Symbols.z155661).apply(env.lookupVariable(Symbols.m55742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
												env.lookupVariable(Symbols.z156447).apply(
													env.lookupVariable(Symbols.m56266).apply(
														env.lookupVariable(Symbols.m55640).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
															env.lookupVariable(Symbols.z156267).apply(
																env.lookupVariable(Symbols.z155661).apply(env.lookupVariable(Symbols.z155743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
																	env.lookupVariable(Symbols.m55662).apply(Literals.m5032.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
																null, globals).cross(Compound.consFunc, Compound.nil)),
														null, globals).cross(Compound.consFunc, Compound.nil),
													null, globals).cross(Compound.consFunc, Compound.nil)),
											null, globals).cross(Compound.consFunc, Compound.nil)),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals);
					break;
				// Differs from 101 only in its leading pair, which is m55640 of a literal plus the
				// literal z135599 instead of z155649, and in passing z155743 through z155661
				// alone.
				case 102:
					retn = env.lookupVariable(Symbols.m56266).apply(
						env.lookupVariable(Symbols.m55640).apply(Literals.z135597.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(Symbols.z155659).apply(
								env.lookupVariable(Symbols.m55660).apply(
									env.lookupVariable(Symbols.m55640).apply(Literals.z126659.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
										Literals.z135599.cross(Compound.consFunc, Compound.nil)),
									null, globals).cross(Compound.consFunc,
										env.lookupVariable(Symbols.m55662).apply(
											env.lookupVariable(Symbols.z155661).apply(env.lookupVariable(Symbols.m55742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
												env.lookupVariable(Symbols.z156447).apply(
													env.lookupVariable(Symbols.m56266).apply(
														env.lookupVariable(Symbols.m55640).apply(Literals.z122407.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
															env.lookupVariable(Symbols.z155661).apply(env.lookupVariable(Symbols.z155743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)),
														null, globals).cross(Compound.consFunc, Compound.nil),
													null, globals).cross(Compound.consFunc, Compound.nil)),
											null, globals).cross(Compound.consFunc, Compound.nil)),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals);
					break;
			}
			return retn;
		}
	}
}
