/*
 * Rewrites an input expression into one of two result expressions, chosen by matching the input's
 * shape against fixed patterns. apply binds the incoming arguments to a pattern variable and
 * passes the bound environment to Evaluate. Evaluate tries three cases in order: a first functor
 * whose first argument is a two-argument receiver form followed by exactly five more arguments, a
 * second functor with exactly five arguments, and a default. Each matcher returns either a Frame
 * of bindings or the shared empty stream. A frame is adjoined to the environment so the
 * result-building code can look up the captured values by name. The first case continues through
 * callbacks: call handles label 0 to finish matching after the receiver, and ifmethod handles
 * labels 117 and 118 to build the per-branch result.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose state is the environment captured at construction; every variable lookup
	/// in Evaluate and ifmethod resolves through that environment, extended by the matched
	/// bindings.
	/// </summary>
	public class com_ms_directX_IDirectPlayLobby_createAddress:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes the defining environment to ClosureAtom, which stores it as this.env; apply later
		/// matches arguments against it.
		/// </summary>
		public com_ms_directX_IDirectPlayLobby_createAddress(Environment env):base(env)
		{
			return ;
		}

		/// <summary>
		/// Entry point when the closure is applied. It binds the argument list, then evaluates; the
		/// exp argument is not consulted.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			// mmpat matches args against the pattern variable m60892 in the closure's environment,
			// and the returned environment carries that binding for Evaluate to read back.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, this.env);
			// Evaluation runs in the bound environment rather than this.env, so the pattern
			// variable bound by mmpat is visible there.
			return this.Evaluate(boundEnv, globals);
		}

		// Processes the body of the wfe
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// The bound value is a list, and only its head is the expression that the three cases
			// match against.
			Sexp input = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable whereResult = null;
			// Every case starts from an empty frame, so bindings from a failed case never carry
			// into the next one.
			Frame cframe = PairFrame.nil;
			// The (object) casts make this a reference comparison against the shared empty-stream
			// singleton. Any other value, including a frame, counts as a successful match.
			if ((object) (whereResult = this.MatchFirstCase(input, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes m60904 and the five argument names resolvable
				// by lookupVariable in the code that follows.
				env = env.adjoin((Frame) whereResult.getHead());
				// Applies m61546 to the list (receiver value bound to m60904, result of calling
				// z161547 with no arguments). The resulting stream is flatmapped through
				// ifinternalfunction with labels 118 and 117, so each element continues in
				// ifmethod under one of those two labels with this environment and globals.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).flatmap(new ifinternalfunction(118, 117, this, env, globals));
			}
			else
			{
				// Reached only when the first case fails; same empty-stream identity test.
				if ((object) (whereResult = this.MatchSecondCase(input, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					// Brings the five names bound by BindSecondCaseArguments into scope for the
					// result expression.
					env = env.adjoin((Frame) whereResult.getHead());
					// Builds z160921 applied to six items: FALSE, m60922 of z160923(), the
					// constant m38122, m60924 applied to five entries, and m60896 of m7352. Each
					// of the five entries is z160943 applied to three items: a key call (m60944
					// for the third entry, z160947 otherwise); z160945 of theexecuting(m60946, one
					// bound argument), taken in binding order from m60934 to m61122; and a tag.
					// The tag is m60896 of z113101, z113101, m2582 or z122407 for the first four
					// entries, and z160913() for the fifth.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38122.cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z113101.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z113101.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m2582.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122)).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), (Flowable) null, globals);
				}
				else
				{
					// The default matcher returns the frame it is given, so this test depends on
					// whether PairFrame.nil is the empty-stream object.
					if ((object) (whereResult = this.MatchDefaultCase(input, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
					{
						// The adjoined environment is not used afterwards, because this branch
						// returns a constant.
						env = env.adjoin((Frame) whereResult.getHead());
						// A default match yields the empty list, whereas the final fallback yields
						// FALSE.
						return Compound.nil;
					}
					else
						return Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Accepts any expression without inspecting it and reports success by returning the
		/// incoming frame unchanged.
		/// </summary>
		public Flowable MatchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Matches the second case: the functor must be m60920, and the arguments are handed to the
		/// five-way binder.
		/// </summary>
		public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns the expression when its functor is m60920 and
			// returns null otherwise; the null result selects the empty stream below.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920);
			// Only the cdr, the argument list after the functor, is bound.
			if ((object) exp != (object) null)
				return this.BindSecondCaseArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds exactly five arguments, in order, to m60934, z160935, m60936, z160937 and m61122.
		/// For example, (a b c d e) yields m60934=a and m61122=e, while four or six arguments yield
		/// the empty stream.
		/// </summary>
		public Flowable BindSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length test guards the five car/cdr steps below, so none of them runs off the
			// end of the list.
			if (exp.Length() == 5)
			{
				// addBinding returns a new frame that is reassigned each time, so the frame passed
				// in by the caller is never used for the result.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122, exp.car));
				exp = exp.cdr;
				// Returning the Frame itself as the Flowable signals success to Evaluate.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first case: the functor must be z160911, followed by a receiver form and
		/// five more arguments.
		/// </summary>
		public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the functor differs from z160911, which sends matching on to the
			// second case.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911);
			if ((object) exp != (object) null)
				return this.MatchFirstCaseArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matching is split in two: the head argument must be a receiver form, and the remaining
		/// arguments are bound after that match succeeds.
		/// </summary>
		public Flowable MatchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list has no receiver to check, so it fails at once.
			if ((object) exp != (object) Compound.nil)
			{
				// The receiver result is a frame holding m60904 and z160905, or the empty stream
				// if exp.car is not a receiver form.
				Flowable receiverResult = this.MatchReceiver(exp.car, cframe, env, globals);
				// Label 0 with state [remaining arguments, env, globals] makes flatmap call back
				// into call, which binds the five trailing arguments onto the receiver's frame.
				return receiverResult.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same five-name binding as the second case, applied to the arguments after the receiver.
		/// Here cframe already holds the receiver's bindings, so the resulting frame carries seven
		/// names.
		/// </summary>
		public Flowable BindFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly five trailing arguments are required, giving six in total for the first
			// case.
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122, exp.car));
				exp = exp.cdr;
				// This frame is the element that Evaluate reads with getHead and adjoins.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// A receiver form is any expression whose functor is m60908 and that has exactly two
		/// arguments.
		/// </summary>
		public Flowable MatchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other functor yields null here, and the empty stream below.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908);
			if ((object) exp != (object) null)
				return this.BindReceiver(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the receiver's two arguments to m60904 and z160905 in that order. Of these, only
		/// m60904 is read by the result code in this class.
		/// </summary>
		public Flowable BindReceiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A receiver with one or three arguments fails, and the whole first case fails with
			// it.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = exp.cdr;
				// The frame returned here is the seed that BindFirstCaseArguments extends through
				// call label 0.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		// Call special form
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Any label other than 0 leaves this null.
			Flowable whereResult = null;
			switch (label)
			{
				case 0:
					// The state layout must match the array built in MatchFirstCaseArguments:
					// index 0 is the trailing argument list, 1 the environment, 2 the globals. arg
					// is the receiver frame that flatmap supplies.
					whereResult = this.BindFirstCaseArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return whereResult;
		}

		// Ifmethod call special form
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			// Labels other than 117 and 118 return null.
			Flowable whereResult = null;
			switch (label)
			{
				// Branch reached through ifinternalfunction from the first case, evaluated in the
				// environment holding the receiver and the five arguments.
				case 117:
				{
					// Applies m60914 to two items. The first is z160915 of (m60916 of the receiver
					// value m60904, the constant m38122). The second is z160917 of a list: m61024
					// of m60916 of m60934; m61024 of m60916 of z160935; m60916 of m60936; m60940
					// of m61544 of (m60896 of z122407, z161545 of (m60916 of z160937, z160917 of
					// m5032)); and m61024 of m61544 of (m60896 of z116211, m60916 of m61122).
					whereResult = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38122.cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z116211.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
					break;
				}
				// The other branch of the same conditional. It shares the overall shape of label
				// 117 but leaves the receiver value out of the head.
				case 118:
				{
					// Differs from label 117 in three places. The head passes m60896 of the
					// constant z126659 instead of the receiver value. The m60940 entry uses the
					// constant z138123 instead of z122407. And z160937 is passed as m60916 of
					// z160937 directly, without the z161545 and m5032 wrapping.
					whereResult = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38122.cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60936).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z138123.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160937).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z116211.cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61122).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
					break;
				}
			}
			// The built expression is returned as is, and ifinternalfunction supplies it as the
			// flatmapped element for Evaluate's first case.
			return whereResult;
		}
	}
}
