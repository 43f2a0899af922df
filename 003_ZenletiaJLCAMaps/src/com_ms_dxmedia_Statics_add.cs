/*
 * Implements a closure that does pattern-matched dispatch. apply matches the incoming arguments
 * against the pattern in z166705 and reads the matched value back from the resulting environment.
 * m71246 then tries eleven clause matchers on that value in a fixed order. The first matcher whose
 * result is not the empty stream supplies a frame of bindings; that frame is adjoined to the
 * environment and the paired body runs there, and if no clause matches the result is FALSE.
 * Matchers bind pattern variables with addBinding and check guard expressions through the
 * z171379/z171383 filters, which fold multi-solution guards in with flatmap over
 * GenericInternalFunction continuations.
 */
namespace Zenletia.JLCA.Maps
{
	
	public partial class com_ms_dxmedia_Statics_add:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Keeps no state of its own; the environment goes to the ClosureAtom base, and apply later
		/// passes that env to the pattern matcher.
		/// </summary>
		public  com_ms_dxmedia_Statics_add(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Only args and globals are read; exp is ignored, and the work is split into a pattern
		/// match on args followed by clause dispatch in m71246.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment e_ = null;
			// mmpat matches args against the pattern named by z166705 inside the closure's
			// environment, and the environment it returns is the one m71246 reads that same
			// variable from.
			e_ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m71246(e_, globals);
		}
		/// <summary>
		/// Tries each clause in order and stops at the first success, so reordering the branches
		/// changes which body runs when more than one matcher would succeed. Matchers from the m-
		/// and z- series alternate: five successes run their own body method, and five others call
		/// m66784 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71246(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps only the first value of the variable's stream, so every clause tests
			// that one value and no other solutions are explored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp x = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable w = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			// Every matcher starts from this empty frame, so bindings made by a clause that fails
			// never carry over into the next clause.
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((w = m71260(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of w is the frame of bindings made by the successful matcher; adjoining
				// it makes those pattern variables visible to the body, and env is reassigned only
				// on the branch that returns.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
				return z171261(env, globals);
			}
			else
			{
				if ((w = z171273(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
					// This body ignores the bindings' values in its call: it looks up m66784 in
					// the extended environment and applies it to the empty list with a null
					// expression. The same shape repeats at each z-matcher success below.
					return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				}
				else
				{
					if ((w = m71288(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
						return z171289(env, globals);
					}
					else
					{
						if ((w = z171301(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
							return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						}
						else
						{
							if ((w = m71316(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							{
								env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
								return z171317(env, globals);
							}
							else
							{
								if ((w = z171329(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
								{
									env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
									return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
								}
								else
								{
									if ((w = m71344(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
									{
										env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
										return z171345(env, globals);
									}
									else
									{
										if ((w = z171357(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
										{
											env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
											return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
										}
										else
										{
											if ((w = m71372(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
											{
												env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
												// z171373 reads m67124 and z167125 from env, so the
												// frame adjoined just above must bind both names
												// before that body is called.
												return z171373(env, globals);
											}
											else
											{
												// z171385 succeeds only for an expression whose
												// functor passes the check against z166783 and whose
												// arguments survive the m71384 matching.
												if ((w = z171385(x, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
												{
													env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
													return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
												}
												else
												{
													// m71386 returns the frame it is given, so this last
													// clause succeeds whenever PairFrame.nil differs
													// from the empty stream and then yields the empty
													// list; FALSE is returned only when this clause
													// fails as well.
													if ((w = m71386(x, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
													{
														env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)w.getHead());
														return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
													}
													else
														return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Catch-all matcher: binds nothing and tests nothing, returning cframe unchanged as its
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71386(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171385(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeExpression = null;
			// A non-null result is cast to Compound and its cdr, the elements after the head, goes
			// to m71384; a null result makes the clause fail with the empty stream.
			if ((wfeExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m71384(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)wfeExpression).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an argument list element by element: the first element is bound and guarded
		/// here, and the rest of the list is handed to a continuation for each frame that survives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71384(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails immediately, so a form with no arguments never matches
			// this clause.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// z171377 binds the first element to m67124 in cframe, and z171379 then keeps that
				// frame only if the guard m71376 holds in an environment extended with it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v342 = z171379(z171377(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_add tmpLambdaVar342 = this;
				int tmpLambdaId342 = 34;
				// The GenericInternalFunction carries this instance, the id and the captured rest
				// of the list, env and globals; flatmap applies it to every frame the guard let
				// through and concatenates the resulting streams.
				return v342.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpLambdaVar342, tmpLambdaId342, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For (a), a is bound to z167125 and
		/// guarded by m71380. For () or (a b), the nil or non-nil cdr check fails and the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171375(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z171383(z171381(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for frames binding z167125. An empty candidate stays empty. Otherwise the
		/// guard m71380 runs, and the candidate frame is kept or dropped based on the guard's
		/// solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171383(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v343 = null;
				// The guard is evaluated in env extended with the candidate frame, because m71380
				// looks up z167125, which only that frame binds.
				v343 = m71380(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (v343 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					v343 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					// For a single-solution guard the test is by reference against Globals.FALSE.
					// If the guard yields FALSE the frame is dropped and the empty stream
					// returned; any other single value returns matchresult unchanged.
					if (v343.isSingletonStream())
					{
						if (v343 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							v343 = matchresult;
						else
							v343 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable v347 = v343;
						com_ms_dxmedia_Statics_add tmpLambdaVar347 = this;
						int tmpLambdaId347 = 33;
						// A guard with several solutions is not reduced to one answer; flatmap
						// maps each guard solution through the captured matchresult, so the frame
						// can appear once per qualifying solution.
						v343 = v347.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpLambdaVar347, tmpLambdaId347, new object[] { matchresult }));
					}
				}
				return v343;
			}
		}
		/// <summary>
		/// Guard for z171383: looks up m66744 and applies it to a two-element argument list built
		/// with cross and consFunc, holding the value bound to z167125 and the result of applying
		/// z166745 to the constant m71334.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71380(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z167125 to exp on top of cframe and returns the extended frame itself as the match
		/// result; nothing is tested here, the test is left to z171383.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171381(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as z171383, but for frames binding m67124 and using the guard m71376. A
		/// FALSE singleton drops the frame, a non-FALSE singleton keeps it, and several solutions
		/// are spread with flatmap over the continuation carrying matchresult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171379(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable v349 = null;
				// m71376 reads m67124, so the guard must run in env adjoined with the candidate
				// frame that binds it.
				v349 = m71376(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (v349 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					v349 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (v349.isSingletonStream())
					{
						if (v349 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							v349 = matchresult;
						else
							v349 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable v353 = v349;
						com_ms_dxmedia_Statics_add tmpLambdaVar353 = this;
						int tmpLambdaId353 = 32;
						v349 = v353.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpLambdaVar353, tmpLambdaId353, new object[] { matchresult }));
					}
				}
				return v349;
			}
		}
		/// <summary>
		/// Guard for z171379: applies m66744 to the value of m67124 and to z166745 applied to the
		/// constant m71362, built into a two-element argument list in the same way as m71380.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71376(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m67124 to exp on top of cframe and returns the extended frame; checking the bound
		/// value is left to the caller's guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171377(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Body run after the m71372 clause matches. It makes two calls for their effect and then
		/// builds and returns the result value from the bound m67124 and z167125.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171373(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies m66816 to the value of z166817; forceAllSolutions makes the call run through
			// all its solutions here, before the result is built, and its value is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Second effect-only call, made after the first: m66818 is applied to z166795 applied
			// to the value of z166775, forced to completion, and its result dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Innermost first: m66732 is applied to the result of z166821 with no arguments.
			// z166731 is then applied three times, pairing the running value with m66822, then
			// z166823, then m71374. The outer m66766 call takes that value plus m66768 applied to
			// z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71374).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
