/*
 * Builds statement forms that carry embedded comments, and keeps a stored comments value that can
 * be set and read back. EmbeddedCommentRules matches any expression by binding all of it as a
 * segment under CommentsSegmentsSymbol. Its execbody installs an id-0 EmbeddedCommentClosure under
 * TransSymbol. PhaseStream's closure id picks one of three actions: store a value under
 * EmbeddedCommentsSymbol (0), read that value back (1), or build a try form (2). Both closure
 * classes fall back the same way when their arguments fail to match.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex {
	public class PrimitiveInitializer {

		public static void initializeprimitives(Environment env) {
		} //~ initializeprimitives

	} //~ PrimitiveInitializer

	//<of-class:module!$Sftdvf?UsbotmbupsWK_!Uzqft-_k-_puifs_tubufnfout?norrerex>

	public class EmbeddedCommentClosure : ClosureAtom {
		public EmbeddedCommentClosure(int cid , Environment env,Globals globals) : base(env) { closureid = cid ; }

		/// <summary>
		/// A match returns the built form. If matching gives the empty stream, exp decides the
		/// result: CallXOperatorSymbol gives the empty stream, any other symbol is returned as it
		/// is, and anything else throws, with "Out of the language" when exp is null. An unknown
		/// closureid leaves tmp1 null, so the fallback is skipped and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,Globals globals) {
				  Flowable tmp0=null;
				  Flowable tmp1=null;
					switch(closureid) {
						case 0 : {
							tmp1 = MatchSingleArgument(
								args
								,env, globals);
							if(tmp1 != KStream.theEmptyStream)
								tmp0 = BuildEmbeddedComments(
										env.adjoin(tmp1.getHead())
									, globals);
						}; break;
					}				if(tmp1==KStream.theEmptyStream) 
					if(exp==StatementSymbols.CallXOperatorSymbol) tmp0 =  KStream.theEmptyStream;
					else if (exp is SymbolAtom) tmp0 =  exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

				return tmp0;
		} //~ apply

		/// <summary>
		/// Checks arity only. A one-element list such as (x) gives an empty frame, while () or (a
		/// b) give the empty stream. The argument is never bound, so the builder can read only
		/// names already visible in env.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env,Globals globals) {
			Frame frame0 = PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
					return frame0;
				}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads CommentsSegmentsSymbol and crosses it with cons onto nil. It applies the
		/// ArrowSymbol function to that, crosses the result with append onto nil, and passes it to
		/// the EmbeddedCommentsMarkerSymbol function. Within this file only MatchSegment binds
		/// CommentsSegmentsSymbol.
		/// </summary>
		public Flowable BuildEmbeddedComments(Environment env, Globals globals) {
			return env.lookupVariable(StatementSymbols.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.CommentsSegmentsSymbol).cross(Compound.consFunc , Compound.nil) , (Flowable)null , globals).cross(Compound.appendFunc , Compound.nil) , (Flowable)null , globals);
		} //~
		/// <summary>
		/// Chooses the case in apply; only 0 is handled here.
		/// </summary>
		int closureid = 0;
	} //~ EmbeddedCommentClosure

	public class EmbeddedCommentRules : TypeConstructor {
		public EmbeddedCommentRules(Environment e,Globals g) : base(StatementSymbols.EmbeddedCommentsDeclSymbol){
			env=e;
			globals=g;
			type=StatementSymbols.VjEmbeddedCommentsSymbol;
			// The instance binds itself under its type symbol, so every construction rebinds
			// VjEmbeddedCommentsSymbol in e.
			e.defineVariable(StatementSymbols.VjEmbeddedCommentsSymbol,this);
		}

		public static Flowable DefineRules(SymbolAtom functor,Environment env,Globals globals) {
			// The type is declared before the constructor runs, so the instance ends up bound
			// under both the type symbol and functor.
			env.declareType(StatementSymbols.VjEmbeddedCommentsSymbol);
			return env.defineVariable(functor, new EmbeddedCommentRules(env, globals));
		} //~

		/// <summary>
		/// Each call installs a new id-0 closure that captures the env passed here, not the stored
		/// field.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			env.defineVariable(StatementSymbols.TransSymbol, new EmbeddedCommentClosure(0, env,globals));
		}

		public override Flowable match(Compound exp, Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchSegment(
			exp , exp // inicializa iseg en exp
			,cframe , env , globals);

		} //~

		/// <summary>
		/// Always succeeds and never returns the empty stream. The whole of exp, up to nil, becomes
		/// one SegmentAtom bound as CommentsSegmentsSymbol; for example, (a b) binds the segment a
		/// b.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals) {
			  Frame nframe; // algunas variables locales
			{
				nframe = cframe.addBinding(new Binding(StatementSymbols.CommentsSegmentsSymbol, new SegmentAtom(exp, Compound.nil)));
				cframe = nframe;
			}
			return cframe;
		} //~

	} //~

	public class PhaseStream : ClosureAtom {
		public PhaseStream(int cid , Environment env,Globals globals) : base(env) { closureid = cid ; }

		public override Flowable apply(Compound args, Flowable exp,Globals globals) {
				  Flowable tmp0=null;
				  Flowable tmp1=null;
					switch(closureid) {
						// Id 2 needs exactly one argument but binds none, so BlockSymbol and
						// CatchesSymbol must already be visible in env.
						case 2 : {
							tmp1 = MatchSingleArgument(
								args
								,env, globals);
							if(tmp1 != KStream.theEmptyStream)
								tmp0 = BuildTryStatement(
										env.adjoin(tmp1.getHead())
									, globals);
						}; break;
						// Id 1 accepts only an empty argument list. Any argument gives the empty
						// stream and so the fallback.
						case 1 : {
							if(args==Compound.nil) {
								tmp1 = PairFrame.nil;
								tmp0 = GetEmbeddedComments(
										env.adjoin(tmp1.getHead())
									, globals);
							}
							else tmp1 =  KStream.theEmptyStream;
						}; break;
						case 0 : {
							tmp1 = MatchCommentsArgument(
								args
								,env, globals);
							if(tmp1 != KStream.theEmptyStream)
								tmp0 = SetEmbeddedComments(
										env.adjoin(tmp1.getHead())
									, globals);
						}; break;
					}				if(tmp1==KStream.theEmptyStream) 
					if(exp==StatementSymbols.CallXOperatorSymbol) tmp0 =  KStream.theEmptyStream;
					else if (exp is SymbolAtom) tmp0 =  exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

				return tmp0;
		} //~ apply

		public Flowable MatchSingleArgument(Compound exp, Environment env,Globals globals) {
			Frame frame0 = PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
					return frame0;
				}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds a list in which Arrow of (Block) is consed onto Arrow of (Catches). That is
		/// appended to a one-element list holding Arrow of the result of calling the
		/// GetEmbeddedCommentsSymbol function with no arguments. TryMarkerSymbol's function is then
		/// applied to the whole list.
		/// </summary>
		public Flowable BuildTryStatement(Environment env, Globals globals) {
			return env.lookupVariable(StatementSymbols.TryMarkerSymbol).apply(env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.BlockSymbol).cross(Compound.consFunc , Compound.nil) , (Flowable)null , globals).cross(Compound.consFunc , env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.CatchesSymbol).cross(Compound.consFunc , Compound.nil) , (Flowable)null , globals).cross(Compound.appendFunc , env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.GetEmbeddedCommentsSymbol).apply(Compound.nil , (Flowable)null , globals).cross(Compound.consFunc , Compound.nil) , (Flowable)null , globals).cross(Compound.consFunc , Compound.nil))) , (Flowable)null , globals);
		} //~

		/// <summary>
		/// Returns whatever was last stored under EmbeddedCommentsSymbol.
		/// </summary>
		public Flowable GetEmbeddedComments(Environment env, Globals globals) {
			return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
		} //~

		public Flowable MatchCommentsArgument(Compound exp, Environment env,Globals globals) {
			Frame frame0 = PairFrame.nil;
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
					// Id 0 binds its single argument as CommentsSymbol; (x) binds x.
					frame0 = frame0.addBinding(new Binding(StatementSymbols.CommentsSymbol, exp.car));
					return frame0;
				}
			return KStream.theEmptyStream;
		}

		public Flowable SetEmbeddedComments(Environment env, Globals globals) {
			// Forcing makes the assignment happen before the next lookup, so the call returns the
			// value it has just stored.
			env.setVariable(StatementSymbols.EmbeddedCommentsSymbol , env.lookupVariable(StatementSymbols.CommentsSymbol)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
		} //~
		int closureid = 0;
	} //~ PhaseStream

} // end namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
