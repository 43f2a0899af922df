/*
 * Defines a callable closure that rewrites one expression by testing it against three shapes in
 * order, building its result from functions looked up in its environment. apply binds the incoming
 * arguments to the pattern variable m55636 in a new environment and hands off to m58880, which
 * takes the head of that binding and tries the z155657 shape, then the z155665 shape, then a
 * fallback. Every matcher returns either a frame of bindings or KStream.theEmptyStream, and a
 * successful frame is adjoined to the environment before the bound names are read back. For the
 * first shape, matching continues through call with label 0, and the result is finished in
 * ifmethod under label 100 or 99.
 */
using JLCAParsingUnit = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq;
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Closure atom whose constructor environment is the parent scope for every match. call and
	/// ifmethod are re-entered through the GenericInternalFunction and ifinternalfunction objects
	/// this class creates with itself as target.
	/// </summary>
	[Serializable()]
	public class com_ms_directX_IDirect3dRMViewport_getPlane:ClosureAtom
		{
			/// <summary>
			/// The environment is kept by the base class, and apply reads it back as this.env.
			/// </summary>
			public com_ms_directX_IDirect3dRMViewport_getPlane(Environment env)
			:base(env)
			{
			}
			
			/// <summary>
			/// exp is ignored. The whole args compound is bound to m55636 by MUtils.mmpat against
			/// this.env, so each call works in its own scope. Later adjoin calls reassign only the
			/// local env.
			/// </summary>
			public override Flowable apply(Compound args,
			                             /*@null*/Flowable exp,
			                             Globals globals
			                            )
			{
				Environment env = null;
				env = MUtils.mmpat(JLCAParsingUnit.xxxx.m55636,
				                             args,
				                             this.env
				                            );
				
				return (m58880(env,
				                 globals
				                ));
			}
			 /// <summary>
			 /// Tries the three shapes in a fixed order and returns from the first one whose
			 /// matcher yields a non-empty stream, so a z155657 form never reaches the z155665
			 /// test.
			 /// </summary>
			 public Flowable m58880(Environment env,
			                             Globals globals
			                            )
			{
				// Only the head of the value bound to m55636 is examined; any later elements take
				// no part in matching.
				Sexp temp_obj_2558 = 
				 env.lookupVariable(
						JLCAParsingUnit.xxxx.m55636).getHead();
				
				Flowable _matched = null;
				// Every matcher starts from this empty frame.
				Frame cframe=PairFrame.nil;
				// First shape: functor z155657 whose first argument is a z155653 form with exactly
				// two arguments, followed by exactly four more arguments. For example, (inner a b
				// c d) with inner holding two parts binds z155649 and m55650 from inner, and a to
				// d to m55742, z155743, z155991 and z156443.
				if ((_matched = z158885(temp_obj_2558,
				                 cframe, env, 
				                 globals))
				      != KStream.theEmptyStream)
				{
					// Only the first frame in the matched stream is used; it is cast to Frame and
					// adjoined so the names below resolve to the matched parts.
					env=env.adjoin((Frame)_matched.getHead());
					
					// Calls m56268 with two arguments, the matched z155649 value and the result of
					// z156269 called with no arguments. The result is flatmapped through an
					// ifinternalfunction carrying labels 100 and 99 and the adjoined env, so the
					// final expression is built in ifmethod with the matched bindings in scope.
					return (env.lookupVariable(JLCAParsingUnit.xxxx.m56268).apply(
				env.lookupVariable(JLCAParsingUnit.xxxx.z155649).cross(
					Compound.consFunc,
					env.lookupVariable(JLCAParsingUnit.xxxx.z156269).apply(
						Compound.nil,
						null,
						globals).cross(
						Compound.consFunc,
						Compound.nil)),
				null,
				globals).flatmap(
					new ifinternalfunction(100,99,this,env,globals)));
				}
				
				// Second shape: functor z155665 with exactly four arguments, bound to the same
				// four names as the first shape's trailing arguments. A form with three or five
				// arguments fails here and falls through to the fallback.
				if ((_matched = z158887(temp_obj_2558,
				                 cframe, env, 
				                 globals))
				      != KStream.theEmptyStream)
				{
					env=env.adjoin((Frame)_matched.getHead());
					
					// Builds one call to m55666 with five arguments: Globals.FALSE, z155667 of
					// m55668(), the constant m34114, z155669 of a four-item list, and m55640 of
					// the constant m7352. Each item is m55670 applied to m56272(), then m55672 of
					// MUtils.theexecuting on a one-element compound holding z155673 and one bound
					// argument, then z155821(). The items take the arguments in the order m55742,
					// z155743, z155991, z156443.
					return (env.lookupVariable(JLCAParsingUnit.xxxx.m55666).apply(
				((Sexp)(Globals.FALSE)).cross(
					Compound.consFunc,
					env.lookupVariable(JLCAParsingUnit.xxxx.z155667).apply(
						env.lookupVariable(JLCAParsingUnit.xxxx.m55668).apply(
							Compound.nil,
							null,
							globals).cross(
							Compound.consFunc,
							Compound.nil),
						null,
						globals).cross(
						Compound.consFunc,
						((Sexp)(JLCAParsingUnit.xxxxx.m34114)).cross(
							Compound.consFunc,
							env.lookupVariable(JLCAParsingUnit.xxxx.z155669).apply(
								env.lookupVariable(JLCAParsingUnit.xxxx.m55670).apply(
									env.lookupVariable(JLCAParsingUnit.xxxx.m56272).apply(
										Compound.nil,
										null,
										globals).cross(
										Compound.consFunc,
										env.lookupVariable(JLCAParsingUnit.xxxx.m55672).apply(
											MUtils.theexecuting(
												new Compound(
													(Sexp)(JLCAParsingUnit.xxxx.z155673),
													Compound.nil),
												env.lookupVariable(JLCAParsingUnit.xxxx.m55742)).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											env.lookupVariable(JLCAParsingUnit.xxxx.z155821).apply(
												Compound.nil,
												null,
												globals).cross(
												Compound.consFunc,
												Compound.nil))),
									null,
									globals).cross(
									Compound.consFunc,
									env.lookupVariable(JLCAParsingUnit.xxxx.m55670).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.m56272).apply(
											Compound.nil,
											null,
											globals).cross(
											Compound.consFunc,
											env.lookupVariable(JLCAParsingUnit.xxxx.m55672).apply(
												MUtils.theexecuting(
													new Compound(
														(Sexp)(JLCAParsingUnit.xxxx.z155673),
														Compound.nil),
													env.lookupVariable(JLCAParsingUnit.xxxx.z155743)).cross(
													Compound.consFunc,
													Compound.nil),
												null,
												globals).cross(
												Compound.consFunc,
												env.lookupVariable(JLCAParsingUnit.xxxx.z155821).apply(
													Compound.nil,
													null,
													globals).cross(
													Compound.consFunc,
													Compound.nil))),
										null,
										globals).cross(
										Compound.consFunc,
										env.lookupVariable(JLCAParsingUnit.xxxx.m55670).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.m56272).apply(
												Compound.nil,
												null,
												globals).cross(
												Compound.consFunc,
												env.lookupVariable(JLCAParsingUnit.xxxx.m55672).apply(
													MUtils.theexecuting(
														new Compound(
															(Sexp)(JLCAParsingUnit.xxxx.z155673),
															Compound.nil),
														env.lookupVariable(JLCAParsingUnit.xxxx.z155991)).cross(
														Compound.consFunc,
														Compound.nil),
													null,
													globals).cross(
													Compound.consFunc,
													env.lookupVariable(JLCAParsingUnit.xxxx.z155821).apply(
														Compound.nil,
														null,
														globals).cross(
														Compound.consFunc,
														Compound.nil))),
											null,
											globals).cross(
											Compound.consFunc,
											env.lookupVariable(JLCAParsingUnit.xxxx.m55670).apply(
												env.lookupVariable(JLCAParsingUnit.xxxx.m56272).apply(
													Compound.nil,
													null,
													globals).cross(
													Compound.consFunc,
													env.lookupVariable(JLCAParsingUnit.xxxx.m55672).apply(
														MUtils.theexecuting(
															new Compound(
																(Sexp)(JLCAParsingUnit.xxxx.z155673),
																Compound.nil),
															env.lookupVariable(JLCAParsingUnit.xxxx.z156443)).cross(
															Compound.consFunc,
															Compound.nil),
														null,
														globals).cross(
														Compound.consFunc,
														env.lookupVariable(JLCAParsingUnit.xxxx.z155821).apply(
															Compound.nil,
															null,
															globals).cross(
															Compound.consFunc,
															Compound.nil))),
												null,
												globals).cross(
												Compound.consFunc,
												Compound.nil)))),
								null,
								globals).cross(
								Compound.consFunc,
								env.lookupVariable(JLCAParsingUnit.xxxx.m55640).apply(
									((Sexp)(JLCAParsingUnit.xxxxx.m7352)).cross(
										Compound.consFunc,
										Compound.nil),
									null,
									globals).cross(
									Compound.consFunc,
									Compound.nil))))),
				null,
				globals));
				}
				
					// Fallback: m58888 does no test and returns the frame it is given. When that
					// frame is not the empty stream, the closure returns the empty list; otherwise
					// it returns Globals.FALSE.
					if ((_matched = m58888(temp_obj_2558,
					   PairFrame.nil, env, 
					   globals)) != 
					  KStream.theEmptyStream)
					{
						env=env.adjoin((Frame)_matched.getHead());
						
						return ((Sexp)(Compound.nil));
					}
					
					return (Globals.FALSE);
			}
			/// <summary>
			/// Ignores expr, env and globals. Returning cframe unchanged lets this pattern accept
			/// any expression without adding bindings.
			/// </summary>
			public Flowable m58888(Sexp expr,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				return
				   (cframe);
			}
			/// <summary>
			/// Tests for functor z155665 with WfeHelper.wfeFunctorCheckExpression. On success, exp
			/// becomes the checked form and its cdr, the argument list, goes to m58886. A null
			/// result gives the empty stream.
			/// </summary>
			public Flowable z158887(Sexp exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if(
				 (exp=WfeHelper.wfeFunctorCheckExpression(	
				   exp,
				   (Sexp)(JLCAParsingUnit.xxxx.z155665))) != null)
				
				
					return
						(m58886(((Compound)exp).cdr,
							cframe,
							env,
							globals)) ;
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Requires exactly four arguments and binds them by position: (p q r s) gives
			/// m55742=p, z155743=q, z155991=r, z156443=s. Each addBinding result is stored back in
			/// cframe, so the next binding builds on it. The last cdr step leaves exp at the empty
			/// tail and does not affect the returned frame.
			/// </summary>
			public Flowable m58886(Compound exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				// The length test comes first, so the four car and cdr steps below stay within the
				// list.
				if (exp.Length() ==4)
				
				{
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.m55742,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z155743,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z155991,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z156443,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;;
					
				
					return
					   (cframe);
				}
				
				
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Same functor check as z158887, but for z155657. The argument list goes to m58884,
			/// which must match a nested form before the trailing arguments.
			/// </summary>
			public Flowable z158885(Sexp exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if(
				 (exp=WfeHelper.wfeFunctorCheckExpression(	
				   exp,
				   (Sexp)(JLCAParsingUnit.xxxx.z155657))) != null)
				
				
					return
						(m58884(((Compound)exp).cdr,
							cframe,
							env,
							globals)) ;
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Matches the first argument with z158883, then flatmaps each resulting frame into
			/// call with label 0, which matches the remaining arguments with z158881 against that
			/// frame. The rest list, env and globals travel in the state array in that order, and
			/// call unpacks them by index. A form with no arguments fails at once.
			/// </summary>
			public Flowable m58884(Compound exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if (exp!=Compound.nil)
				
				{
					return
					   z158883(exp.car,
					      cframe,
					      env,
					      globals).flatmap(
					new GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }));
				}
				
				
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Matches the trailing arguments of the first shape: exactly four, bound in order to
			/// m55742, z155743, z155991 and z156443 on top of the frame passed in by call. A
			/// successful match therefore carries the two bindings from the inner form plus these
			/// four.
			/// </summary>
			public Flowable z158881(Compound exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if (exp.Length() ==4)
				
				{
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.m55742,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z155743,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z155991,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z156443,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;;
					
				
					return
					   (cframe);
				}
				
				
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Checks that the first argument of a z155657 form has functor z155653 and passes that
			/// form's argument list to m58882.
			/// </summary>
			public Flowable z158883(Sexp exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if(
				 (exp=WfeHelper.wfeFunctorCheckExpression(	
				   exp,
				   (Sexp)(JLCAParsingUnit.xxxx.z155653))) != null)
				
				
					return
						(m58882(((Compound)exp).cdr,
							cframe,
							env,
							globals)) ;
				else
					return KStream.theEmptyStream;
				
			}
			/// <summary>
			/// Requires exactly two arguments, binding the first to z155649 and the second to
			/// m55650. (x y) matches; (x) or (x y z) return the empty stream, so the whole first
			/// shape fails.
			/// </summary>
			public Flowable m58882(Compound exp,
			                             Frame cframe,
			                             Environment env,
			                             Globals globals
			                            )
			{
				
				if (exp.Length() ==2)
				
				{
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.z155649,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;
					cframe=cframe.addBinding
						(new Binding(
							JLCAParsingUnit.xxxx.m55650,
							(Flowable)exp.car));
					
					exp=(Compound)exp.cdr;;
					
				
					return
					   (cframe);
				}
				
				
				else
					return KStream.theEmptyStream;
				
			}
			 
			/// <summary>
			/// Continuation entry for the GenericInternalFunction built in m58884. Label 0 casts
			/// state[0] to the remaining argument list, state[1] to Environment and state[2] to
			/// Globals, the order in which they were packed. arg is the frame produced by the inner
			/// match. Any other label returns null.
			/// </summary>
			public override Flowable call(int label,
			                             object[] state,
			                             Sexp arg
			                            )
			{
				Flowable _matched = null;
				switch (label)
				{
				case 0:
					_matched = z158881(((Compound)state[0]),
					                             (Frame)arg, ((Environment)state[1]), 
					                             ((Globals)state[2]))
						;break;
				}
				return _matched;
			}
			
			/// <summary>
			/// Builds the first shape's final call, reached through the ifinternalfunction created
			/// in m58880 with env already holding the matched bindings. Both labels call z155659
			/// with two arguments: an m55660 pair, and an m55662 call over the four trailing
			/// arguments, each wrapped by z156265 and z155661. Any other label returns null.
			/// </summary>
			public override Flowable ifmethod(int label, Environment env,
			                             Globals globals
			                            )
			{
				Flowable _matched = null;
				switch (label)
				{
				// The m55660 pair holds z155661 of the matched z155649 and the constant m34114.
				// Each of the four arguments also passes through z156267, together with m55662 of
				// the constant m5032, before z156265 wraps it.
				case 99:
					_matched = env.lookupVariable(
						JLCAParsingUnit.xxxx.z155659).apply(
					env.lookupVariable(JLCAParsingUnit.xxxx.m55660).apply(
						env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
							env.lookupVariable(JLCAParsingUnit.xxxx.z155649).cross(
								Compound.consFunc,
								Compound.nil),
							null,
							globals).cross(
							Compound.consFunc,
							((Sexp)(JLCAParsingUnit.xxxxx.m34114)).cross(
								Compound.consFunc,
								Compound.nil)),
						null,
						globals).cross(
						Compound.consFunc,
						env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
							env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
								env.lookupVariable(JLCAParsingUnit.xxxx.z156267).apply(
									env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.m55742).cross(
											Compound.consFunc,
											Compound.nil),
										null,
										globals).cross(
										Compound.consFunc,
										env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
											((Sexp)(JLCAParsingUnit.xxxxx.m5032)).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											Compound.nil)),
									null,
									globals).cross(
									Compound.consFunc,
									Compound.nil),
								null,
								globals).cross(
								Compound.consFunc,
								env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
									env.lookupVariable(JLCAParsingUnit.xxxx.z156267).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.z155743).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
												((Sexp)(JLCAParsingUnit.xxxxx.m5032)).cross(
													Compound.consFunc,
													Compound.nil),
												null,
												globals).cross(
												Compound.consFunc,
												Compound.nil)),
										null,
										globals).cross(
										Compound.consFunc,
										Compound.nil),
									null,
									globals).cross(
									Compound.consFunc,
									env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.z156267).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
												env.lookupVariable(JLCAParsingUnit.xxxx.z155991).cross(
													Compound.consFunc,
													Compound.nil),
												null,
												globals).cross(
												Compound.consFunc,
												env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
													((Sexp)(JLCAParsingUnit.xxxxx.m5032)).cross(
														Compound.consFunc,
														Compound.nil),
													null,
													globals).cross(
													Compound.consFunc,
													Compound.nil)),
											null,
											globals).cross(
											Compound.consFunc,
											Compound.nil),
										null,
										globals).cross(
										Compound.consFunc,
										env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.z156267).apply(
												env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
													env.lookupVariable(JLCAParsingUnit.xxxx.z156443).cross(
														Compound.consFunc,
														Compound.nil),
													null,
													globals).cross(
													Compound.consFunc,
													env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
														((Sexp)(JLCAParsingUnit.xxxxx.m5032)).cross(
															Compound.consFunc,
															Compound.nil),
														null,
														globals).cross(
														Compound.consFunc,
														Compound.nil)),
												null,
												globals).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											Compound.nil)))),
							null,
							globals).cross(
							Compound.consFunc,
							Compound.nil)),
					null,
					globals)
					;break;
				// Differs from label 99 in two places. The m55660 pair starts with m55640 of the
				// constant z126659 instead of the matched z155649. Each argument is only z155661
				// of its bound value inside z156265, with no z156267 step.
				case 100:
					_matched = env.lookupVariable(
						JLCAParsingUnit.xxxx.z155659).apply(
					env.lookupVariable(JLCAParsingUnit.xxxx.m55660).apply(
						env.lookupVariable(JLCAParsingUnit.xxxx.m55640).apply(
							((Sexp)(JLCAParsingUnit.xxxxx.z126659)).cross(
								Compound.consFunc,
								Compound.nil),
							null,
							globals).cross(
							Compound.consFunc,
							((Sexp)(JLCAParsingUnit.xxxxx.m34114)).cross(
								Compound.consFunc,
								Compound.nil)),
						null,
						globals).cross(
						Compound.consFunc,
						env.lookupVariable(JLCAParsingUnit.xxxx.m55662).apply(
							env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
								env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
									env.lookupVariable(JLCAParsingUnit.xxxx.m55742).cross(
										Compound.consFunc,
										Compound.nil),
									null,
									globals).cross(
									Compound.consFunc,
									Compound.nil),
								null,
								globals).cross(
								Compound.consFunc,
								env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
									env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.z155743).cross(
											Compound.consFunc,
											Compound.nil),
										null,
										globals).cross(
										Compound.consFunc,
										Compound.nil),
									null,
									globals).cross(
									Compound.consFunc,
									env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
										env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.z155991).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											Compound.nil),
										null,
										globals).cross(
										Compound.consFunc,
										env.lookupVariable(JLCAParsingUnit.xxxx.z156265).apply(
											env.lookupVariable(JLCAParsingUnit.xxxx.z155661).apply(
												env.lookupVariable(JLCAParsingUnit.xxxx.z156443).cross(
													Compound.consFunc,
													Compound.nil),
												null,
												globals).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
											Compound.consFunc,
											Compound.nil)))),
							null,
							globals).cross(
							Compound.consFunc,
							Compound.nil)),
					null,
					globals)
					;break;
				}
				return _matched;
			}
		}
}
