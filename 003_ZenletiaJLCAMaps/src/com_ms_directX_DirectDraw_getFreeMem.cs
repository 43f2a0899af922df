/*
 * Implements a callable closure that takes an argument expression and rewrites it by trying three
 * patterns in a fixed order, returning the value produced by the first one that matches. apply
 * binds the call arguments into an environment, and evaluate reads the value back and hands it to
 * the matchers, which extend an empty frame with bindings or return KStream.theEmptyStream on
 * failure. A successful frame is adjoined to the environment so later lookups of the bound names
 * see the matched parts. The first pattern defers part of its work: its matcher continues through
 * call with label 0, and its result is mapped through ifmethod, whose labels 49 and 50 build the
 * two alternative outputs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_DirectDraw_getFreeMem : ClosureAtom
	{
		/// <summary>
		/// The environment given here reaches the base class, and apply passes the inherited env to
		/// MUtils.mmpat as the base that each call's argument bindings are built on.
		/// </summary>
		public com_ms_directX_DirectDraw_getFreeMem(Environment env)
			: base(env)
		{ }

		/// <summary>
		/// Entry point for a call: args are matched by MUtils.mmpat against the pattern named by
		/// m33076, producing the environment in which evaluate finds the argument.
		/// </summary>
		public override Flowable apply(
			Compound args,
			Flowable exp,
			Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076 ,
				args ,
				env);
			// evaluate runs against the environment returned by mmpat rather than the
			// constructor's env, which is how it finds the m33076 binding.
			return evaluate(newEnv,globals);
		}

		public Flowable evaluate(
			Environment env,
			Globals globals)
		{
			// Only the head of the value bound under m33076 is examined, so the dispatch below
			// works on that single Sexp.
			Sexp firstArg = env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable tempFlowable = null;
			// Every matcher starts from the empty PairFrame.nil, so each pattern attempt begins
			// with no bindings and a failed first attempt leaves nothing behind for the second.
			Frame cframe = PairFrame.nil;

			// Patterns are tried in order, and the first whose matcher does not return
			// KStream.theEmptyStream wins; reordering the branches would change which rewrite
			// applies to an expression that fits more than one.
			if ((tempFlowable =
				matchFirstPattern(
					firstArg,
					cframe,
					env,
					globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; adjoining it makes m33088,
				// z133089 and z133227 visible to the lookups below and to ifmethod, which receives
				// this reassigned env through ifinternalfunction.
				env = env.adjoin((Frame) tempFlowable.getHead());
				// Calls z133391 with a two-element list, built by chained cross calls ending at
				// Compound.nil: the value matched to m33088 and the result of m33392 called with
				// no arguments. Each element of the result is then passed through
				// ifinternalfunction, which routes to ifmethod with label 50 or 49.
				return env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
						.xxxx.z133391).apply(
							env.lookupVariable(
								pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
									.xxxx.m33088).cross(
										Compound.consFunc ,
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
												.xxxx.m33392).apply(
													Compound.nil ,
													null ,
													globals).cross(
														Compound.consFunc ,
														Compound.nil)) ,
							null ,
							globals).flatmap(new ifinternalfunction(50,49,this,env,globals)
							);
			}
			else if ((tempFlowable =
				matchSecondPattern(
					firstArg,
					cframe,
					env,
					globals)) != KStream.theEmptyStream)
			{
				// Only z133227 is bound here, taken from the single argument of an m33104
				// expression.
				env = env.adjoin((Frame) tempFlowable.getHead());
				// Calls z133105 with a five-element list: Globals.FALSE, m33106 applied to the
				// no-argument results of z133107 and m33108, the constant z135803, the result of
				// z133109, and the no-argument result of z133245. The z133109 argument nests
				// m33110 over z133395(), m33112 applied to MUtils.theexecuting of the one-element
				// Compound holding z133113 with the bound z133227, and z133245().
				return env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
						.xxxx.z133105).apply(
							Globals.FALSE.cross(
								Compound.consFunc ,
								env.lookupVariable(
									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
										.xxxx.m33106).apply(
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
													.xxxx.z133107).apply(
														Compound.nil ,
														null ,
														globals).cross(
															Compound.consFunc ,
															env.lookupVariable(
																pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																	.xxxx.m33108).apply(
																		Compound.nil ,
																		null ,
																		globals).cross(
																			Compound.consFunc ,
																			Compound.nil)) ,
								null ,
								globals).cross(
									Compound.consFunc ,
									((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z135803).cross(
										Compound.consFunc ,
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
												.xxxx.z133109).apply(
													env.lookupVariable(
														pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
															.xxxx.m33110).apply(
																env.lookupVariable(
																	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																		.xxxx.z133395).apply(
																			Compound.nil ,
																			null ,
																			globals).cross(
																				Compound.consFunc ,
																				env.lookupVariable(
																					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																						.xxxx.m33112).apply(
																							MUtils.theexecuting(
																								new Compound(
																									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																										.xxxx.z133113 ,
																									Compound.nil) ,
																								env.lookupVariable(
																									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																										.xxxx.z133227)).cross(
																												Compound.consFunc ,
																												Compound.nil) ,
																							null ,
																							globals).cross(
																								Compound.consFunc ,
																								env.lookupVariable(
																									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
																										.xxxx.z133245).apply(
																											Compound.nil ,
																											null ,
																											globals).cross(
																												Compound.consFunc ,
																												Compound.nil))) ,
																null ,
																globals).cross(
																	Compound.consFunc ,
																	Compound.nil) ,
										null ,
										globals).cross(
											Compound.consFunc ,
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
													.xxxx.z133245).apply(
														Compound.nil ,
														null ,
														globals).cross(
															Compound.consFunc ,
															Compound.nil))))) ,
				null ,
				globals);
			}
			else if ((tempFlowable =
				matchAny(
					firstArg,
					PairFrame.nil,
					env,
					globals)) != KStream.theEmptyStream)
			{
				// matchAny returns the frame it was given, so this adjoins the empty PairFrame.nil
				// and adds no bindings.
				env = env.adjoin((Frame) tempFlowable.getHead());
				// Expressions that fit neither pattern evaluate to the empty list here rather than
				// to Globals.FALSE.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: it inspects nothing and returns cframe itself as the match result.
		/// </summary>
		public Flowable matchAny(
			Sexp expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Second pattern: an m33104 expression with exactly one argument.
		/// </summary>
		public Flowable matchSecondPattern(
			Sexp expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// A null result from wfeFunctorCheckExpression counts as a mismatch; a non-null result
			// is cast to Compound and its cdr holds the argument list.
			if ((expression =
				WfeHelper.wfeFunctorCheckExpression(
					expression,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return bindSecondPatternArg(
					((Compound) expression).cdr,
					cframe,
					env,
					globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument: for arguments (a) it binds z133227 to a, while () or (a b)
		/// return KStream.theEmptyStream. The returned Frame itself serves as the successful match
		/// value.
		/// </summary>
		public Flowable bindSecondPatternArg(
			Compound expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (expression != Compound.nil &&
				(expression.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(
					new Binding(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
							.xxxx.z133227 ,
						(Flowable) expression.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// First pattern: a z133097 expression with two arguments, the first of which must itself
		/// be an m33092 expression with two arguments. Matching runs in stages through
		/// matchFirstPatternArgs, matchInnerPattern and bindInnerPatternArgs, then bindRemainingArg
		/// via call.
		/// </summary>
		public Flowable matchFirstPattern(
			Sexp expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ((expression =
				WfeHelper.wfeFunctorCheckExpression(
					expression,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return matchFirstPatternArgs(
					((Compound) expression).cdr,
					cframe,
					env,
					globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument against the inner pattern, then flatmaps each resulting frame
		/// into call with label 0, carrying the remaining arguments, env and globals in the state
		/// array. call casts these back by position, so the array order must stay in step with
		/// call.
		/// </summary>
		public Flowable matchFirstPatternArgs(
			Compound expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// An empty argument list fails at once, without trying the inner pattern.
			if (expression != Compound.nil)
				return matchInnerPattern(
					expression.car,
					cframe,
					env,
					globals).flatmap(new GenericInternalFunction
						(this, 0,
							new object[] { expression.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs after the inner pattern has bound its names into cframe; it requires exactly one
		/// remaining argument and binds z133227 to it. For z133097 applied to (m33092 x y) and z,
		/// the final frame holds m33088 = x, z133089 = y and z133227 = z; a third argument makes
		/// the match fail.
		/// </summary>
		public Flowable bindRemainingArg(
			Compound expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (expression != Compound.nil &&
				(expression.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(
					new Binding(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq
							.xxxx.z133227 ,
						(Flowable) expression.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the first argument has functor m33092 before binding its arguments; anything
		/// else yields KStream.theEmptyStream, which makes the whole first pattern fail.
		/// </summary>
		public Flowable matchInnerPattern(
			Sexp expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if ((expression =
				WfeHelper.wfeFunctorCheckExpression(
					expression,
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return bindInnerPatternArgs(
					((Compound) expression).cdr,
					cframe,
					env,
					globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindInnerPatternArgs(
			Compound expression,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// Requires exactly two arguments; with one or three, no bindings are added and the
			// empty stream is returned.
			if (expression.Length() == 2)
			{
				// The first argument is bound to m33088, which evaluate and ifmethod label 49
				// later read; the second is bound to z133089.
				cframe = cframe.addBinding(
					new Binding(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088 ,
						(Flowable) expression.car));
				expression = expression.cdr;
				cframe = cframe.addBinding(
					new Binding(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089 ,
						(Flowable) expression.car));
				expression = expression.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatch for GenericInternalFunction: label 0 resumes matching with the
		/// inner frame as arg and the state array as remaining arguments, env and globals. Any
		/// other label leaves tem null.
		/// </summary>
		public override Flowable call(
			int label,
			object[] state,
			Sexp arg)
		{
			Flowable tem = null;
			switch(label)
			{
				case 0 :
					tem =
					bindRemainingArg((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
			}
			return tem;
		}

		/// <summary>
		/// Builds the two alternatives reached from the first pattern through ifinternalfunction;
		/// both call m33098 on a two-element list of z133099's result and z133101's result, and
		/// both read z133227 from the env adjoined in evaluate.
		/// </summary>
		public override Flowable ifmethod(
			int label,
			Environment env,
			Globals globals)
		{
			Flowable tem = null;
			switch(label)
			{
				// Label 49 feeds m33100 of the bound m33088 value to z133099, and wraps m33100 of
				// z133227 in m33390 together with z133101 of the constant m5032.
				case 49 :
					tem = env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
							env.lookupVariable(
								pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
									env.lookupVariable(
										pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(
													Compound.consFunc ,
													Compound.nil) ,
											null ,
											globals).cross(
												Compound.consFunc ,
												((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z135803).cross(
													Compound.consFunc ,
													Compound.nil)) ,
									null ,
									globals).cross(
										Compound.consFunc ,
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
														env.lookupVariable(
															pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(
																env.lookupVariable(
																	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
																		((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(
																			Compound.consFunc ,
																			Compound.nil) ,
																		null ,
																		globals).cross(
																			Compound.consFunc ,
																			env.lookupVariable(
																				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(
																					env.lookupVariable(
																						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
																							env.lookupVariable(
																								pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(
																									Compound.consFunc ,
																									Compound.nil) ,
																							null ,
																							globals).cross(
																								Compound.consFunc ,
																								env.lookupVariable(
																									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
																										((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(
																											Compound.consFunc ,
																											Compound.nil) ,
																										null ,
																										globals).cross(
																											Compound.consFunc ,
																											Compound.nil)) ,
																					null ,
																					globals).cross(
																						Compound.consFunc ,
																						Compound.nil)) ,
																null ,
																globals).cross(
																	Compound.consFunc ,
																	Compound.nil) ,
														null ,
														globals).cross(
															Compound.consFunc ,
															Compound.nil) ,
												null ,
												globals).cross(
													Compound.consFunc ,
													Compound.nil)) ,
							null ,
							globals);
					break;
				// Label 50 differs from 49 in two places: z133099 gets m33080 of the constant
				// z126659 instead of the bound m33088 value, and m33100 of z133227 goes to z133389
				// directly, without m33390 or m5032.
				case 50 :
					tem = env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
							env.lookupVariable(
								pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
									env.lookupVariable(
										pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
											((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659).cross(
												Compound.consFunc ,
												Compound.nil) ,
											null ,
											globals).cross(
												Compound.consFunc ,
												((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z135803).cross(
													Compound.consFunc ,
													Compound.nil)) ,
									null ,
									globals).cross(
										Compound.consFunc ,
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
														env.lookupVariable(
															pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(
																env.lookupVariable(
																	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
																		((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z116211).cross(
																			Compound.consFunc ,
																			Compound.nil) ,
																		null ,
																		globals).cross(
																			Compound.consFunc ,
																			env.lookupVariable(
																				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
																					env.lookupVariable(
																						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(
																							Compound.consFunc ,
																							Compound.nil) ,
																					null ,
																					globals).cross(
																						Compound.consFunc ,
																						Compound.nil)) ,
																null ,
																globals).cross(
																	Compound.consFunc ,
																	Compound.nil) ,
														null ,
														globals).cross(
															Compound.consFunc ,
															Compound.nil) ,
												null ,
												globals).cross(
													Compound.consFunc ,
													Compound.nil)) ,
							null ,
							globals);
					break;
			}
			// Labels other than 49 and 50 return null.
			return tem;
		}
	}
}
