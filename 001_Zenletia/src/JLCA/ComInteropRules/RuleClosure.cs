/*
 * Rewrites parsed class declarations and their members as pattern-matching rules over
 * s-expressions, with four entry rules chosen in apply by closureid. Each matching method tests
 * one functor or element and returns either an extended Frame of bindings or
 * KStream.theEmptyStream. Steps that can yield several solutions are joined with flatmap over a
 * GenericInternalFunction or with interleave over a GenericPromise; both resume here through call,
 * with an integer label and a saved state array. After a match, the frame is adjoined to the
 * environment, and the rewrite builds new terms by applying looked-up constructor functions to
 * lists made with cross. Rules 2 and 3 may edit the class held in ComSymbols.Definition through
 * ifmethod and then hand back their argument, while rule 0 maps a rule-1 closure over a block's
 * body.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.ComInteropRules
{
		/// <summary>
		/// One class serves several rules, selected by closureid. The same instance is also the
		/// Ifable target of ifmethod and the continuation target of call, so every label created
		/// below must stay in step with the cases of those two switches.
		/// </summary>
		public class RuleClosure:ClosureAtom
		{
				/// <summary>
				/// Maps the label pairs handed to ifinternalfunction in RunGoalCheck (1346, 1345)
				/// and RunSingleCheck (1344, 1343) to actions. 1346 and 1344 run the class
				/// rewrites, 1345 yields nil and 1343 yields Globals.TRUE; any other label returns
				/// null.
				/// </summary>
				public override Flowable ifmethod(int label, Environment env, Globals globals)
				{
						Flowable result=null;
						switch(label){
						case 1345:
						result = Compound.nil;
						break;
						case 1346:
						result = ExecuteQuery(env, globals);
						break;
						case 1343:
						result = Globals.TRUE;
						break;
						case 1344:
						result = ExecuteSingle(env, globals);
						break;
						}
						return result;
				}
				/// <summary>
				/// Entry match for rule 3. The argument list must hold exactly one item, matched
				/// from an empty frame, so the result does not depend on env's bindings. An empty
				/// or longer list gives the empty stream, which apply treats as no match.
				/// </summary>
				public Flowable EvalSingleGoal (Compound exp, Environment env, Globals globals)
				{
    	        			  Frame iframe = PairFrame.nil;;
						if (exp != Compound.nil && exp.cdr == Compound.nil)
						return ChainGoal(exp.car , iframe , env , globals );
					else
						return KStream.theEmptyStream;
				}

				/// <summary>
				/// Matches the item as a segment, then for each resulting frame (continuation label
				/// 15) binds the whole, unsplit item under ComParams, so RunGoalCheck can hand it
				/// back unchanged.
				/// </summary>
				public Flowable ChainGoal (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  Flowable sols=null;sols=  EvalSegment(    exp,   cframe,     env,    globals);return    sols.flatmap( new GenericInternalFunction(this  ,15,new Object[]{exp,   env,    globals}) );
				}

				public Flowable BindResult (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.ComParams,(Flowable)exp));
					return cframe;
				}

				/// <summary>
				/// Only a SegmentAtom is accepted, and its list value is searched by
				/// EvalSegmentGoals; any other kind of item yields the empty stream.
				/// </summary>
				public Flowable EvalSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp is SegmentAtom)
						return EvalSegmentGoals (((Sexp) (SegmentAtom)exp).segmentValue() , cframe , env , globals );
					else
						return KStream.theEmptyStream;
				}

				/// <summary>
				/// Starts the search with the split point at the head of the list, so the first
				/// prefix tried is empty.
				/// </summary>
				public Flowable EvalSegmentGoals (Compound exp, Frame cframe, Environment env, Globals globals)
				  {
				  return EvalSegmentLoop    ( exp,     exp,    cframe,    env,   globals);
				}
				 
				/// <summary>
				/// Tries every split point of the list. FirstString holds the prefix from iseg up
				/// to exp, and EvalGoalSequence must match the element at exp plus whatever follows
				/// it. For the list (a b c), the prefix grows from () to (a) to (a b). At the first
				/// split that matches, its solutions are returned, and later splits are deferred to
				/// a GenericPromise (label 14) that restarts here one cell further on.
				/// </summary>
				public Flowable EvalSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					// cframe0 is kept without the FirstString binding, so the deferred search
					// rebinds FirstString from scratch.
					Frame cframe0=cframe;
					Flowable sols=null;
					// The loop mutates this segment with setEnd, so the binding in the frame
					// always shows the prefix up to the current exp.
					SegmentAtom sa = new SegmentAtom ( iseg , exp );
					cframe=cframe.addBinding(new Binding(ComSymbols.FirstString,(Flowable)sa));
					// The comma expression advances exp and moves the segment's end to the new exp
					// in one step.
					for(;exp!=Compound.nil;exp=exp.cdr,sa.setEnd(exp))
						if ((sols=EvalGoalSequence(exp,cframe,env,globals))!=KStream.theEmptyStream)
							return sols.interleave(new GenericPromise(this  ,14,new Object[]{exp,   iseg,   cframe0,   env,   globals}) );
					// Reached only once exp is nil, where EvalGoalSequence gives the empty stream,
					// so a list with no matching element yields no solution.
					return EvalGoalSequence(exp,cframe,env,globals);
				}
				 
				/// <summary>
				/// Matches the first element with InterleaveGoal, then for each frame binds the
				/// elements after it as ThirdString (label 13); a nil list has no first element and
				/// fails.
				/// </summary>
				public Flowable EvalGoalSequence (Compound exp, Frame cframe, Environment env, Globals globals)
 				  {
				if (exp != Compound.nil)
				 	{Flowable sols=null;sols=  InterleaveGoal(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,13,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}
				  
				public Flowable EvalCompoundSegment (Compound exp, Frame cframe, Environment env, Globals globals)
				  {
				  return BindSegment    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				/// <summary>
				/// Binds ThirdString to the whole remaining tail, which may be nil; iseg is not
				/// read.
				/// </summary>
				public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.ThirdString,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
 
				/// <summary>
				/// Offers two alternatives for one element. The first is a PercentComTypeInfo form
				/// binding ZerothString; the second, deferred through a promise (label 12), is a
				/// PercentComTransaction form binding SecondString.
				/// </summary>
				public Flowable InterleaveGoal (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					// The frame before the first alternative is saved, so the second alternative
					// starts from the same bindings.
					Frame iframe = cframe;
					Flowable sols=null;
				 	sols=EvalFunctorHead(exp,cframe,env,globals);
					return sols.interleave(new GenericPromise(this  ,12,new Object[]{exp,   iframe,   env,    globals}) );
				}

				public Flowable EvalFunctorGoal (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					return EvalFunctorBody (exp,cframe,env,globals);
				}
				/// <summary>
				/// Every caller treats a non-null result of wfeFunctorCheckExpression as the
				/// matched form, cast to Compound, and takes its cdr as the argument list. Here
				/// that list is bound as SecondString.
				/// </summary>
				public Flowable EvalFunctorBody (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentComTransaction))!=null)
				    return EvalFunctorTail(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				
				public Flowable EvalFunctorTail (Compound exp, Frame cframe, Environment env, Globals globals)
				  {
				  return BindFunctorTail    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				public Flowable BindFunctorTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.SecondString,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
				/// <summary>
				/// Tried first by InterleaveGoal; a PercentComTypeInfo form has its argument list
				/// bound as ZerothString.
				/// </summary>
				public Flowable EvalFunctorHead (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				 	if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentComTypeInfo))!=null)
						return EvalFunctorHeadTail(((Compound)exp).cdr,cframe,env,globals);
					else
						return KStream.theEmptyStream;	
				}
				public Flowable EvalFunctorHeadTail (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				  return BindFunctorHead    ( exp,     exp,    cframe,    env,   globals);
				}
				
				public Flowable BindFunctorHead (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.ZerothString,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
 
				/// <summary>
				/// Runs after rule 3 has matched. Every value of ComRegisterVar passes through
				/// ifinternalfunction with labels 1346 and 1345, and forceAllSolutions drives that
				/// stream to its end, so the rewrite in ExecuteQuery is carried out before the
				/// return.
				/// </summary>
				public Flowable RunGoalCheck (Environment env, Globals globals)
				{
						env.lookupVariable(ComSymbols.ComRegisterVar).flatmap(new ifinternalfunction(1346, 1345, (Ifable)this, env, globals)).forceAllSolutions();
						// ComParams was bound by BindResult to the item matched in EvalSingleGoal,
						// so rule 3 answers with its own argument.
						return env.lookupVariable(ComSymbols.ComParams);
				}

				/// <summary>
				/// Reads the first value of ComSymbols.Definition. If it is a ClassDeclSymbol form
				/// with at least five arguments, ApplyQueryBody rewrites it in an environment
				/// extended with the pattern's bindings. Otherwise Globals.FALSE is returned and
				/// the definition is left alone.
				/// </summary>
				public Flowable ExecuteQuery (Environment env, Globals globals)
				{
					Sexp principal=env.lookupVariable(ComSymbols.Definition).getHead();
					Flowable r=null;
					Frame cframe=PairFrame.nil;
				// Only the first solution frame of the class pattern is used.
				if((r=EvalQueryFunctor(principal,cframe,env,globals))!=KStream.theEmptyStream)
						return ApplyQueryBody(env.adjoin((Frame)r.getHead()),globals);
					else
						return Globals.FALSE;
				}
				/// <summary>
				/// Performs the rewrite in a fixed order, forcing each step with forceAllSolutions
				/// before the next step reads its result.
				/// </summary>
				public Flowable ApplyQueryBody (Environment env, Globals globals)
				{
					// NewBody is ProcClassBody applied to the one-element list (ClassBody).
					env.defineVariable(ComSymbols.NewBody,(env.lookupVariable(ComSymbols.ProcClassBody)).apply(env.lookupVariable(ComSymbols.ClassBody).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
					
					// The embedded comments must be read from the old Definition before
					// setVariable below replaces it; otherwise they would no longer be reachable.
					env.defineVariable(ComSymbols.ClassEmbeddedComments,MUtils.theexecuting(new Compound(ComSymbols.GetEmbeddedComments, Compound.nil),env.lookupVariable(ComSymbols.Definition)).apply(Compound.nil,null,globals)).forceAllSolutions();

					// Rebuilds the declaration from Mods, NameAtom, an ExtendsSymbol form naming
					// MarshalAtoms.ServicedComponentName, an ImplementsList with no arguments,
					// NewBody and the Rest items. The pattern's own Extends and Implements are
					// dropped, and appendFunc splices Rest's items in rather than nesting them as
					// one list.
					env.setVariable(ComSymbols.Definition,(env.lookupVariable(ComSymbols.ClassDeclSymbol)).apply(env.lookupVariable(ComSymbols.Mods).cross(Compound.consFunc,env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,env.lookupVariable(ComSymbols.ExtendsSymbol).apply(env.lookupVariable(ComSymbols.IdSymbol).apply(MarshalAtoms.ServicedComponentName.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(ComSymbols.ImplementsList).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(ComSymbols.NewBody).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc,Compound.nil)))))),null,globals)).forceAllSolutions() ;
					

					// Reattaches the saved comments to the replaced Definition.
					MUtils.theexecuting(new Compound (ComSymbols.SetEmbeddedComments,Compound.nil),env.lookupVariable(ComSymbols.Definition)).apply(env.lookupVariable(ComSymbols.ClassEmbeddedComments).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
					
					// The key file name is the project name joined with MarshalAtoms.SnkExtension.
					// It is defined in env so the next two steps use the same string.
					env.defineVariable(ComSymbols.StrongNameKeyFileName,env.lookupVariable(ComSymbols.StringAppend).apply(env.lookupVariable(ComSymbols.GetProjectName).apply(env.lookupVariable(ComSymbols.GetProject).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,MarshalAtoms.SnkExtension.cross(Compound.consFunc,Compound.nil)),null,globals)).forceAllSolutions();

					// The key is generated under that name before AddAssemblyInfo records where it
					// lives.
					env.lookupVariable(ComSymbols.GenerateStrongNameKey).apply(env.lookupVariable(ComSymbols.StrongNameKeyFileName).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();

					// Records MarshalAtoms.ParentDirectoryPath followed by the key file name under
					// MarshalAtoms.AssemblyKeyFileKey.
					env.lookupVariable(ComSymbols.AddAssemblyInfo).apply(MarshalAtoms.AssemblyKeyFileKey.cross(Compound.consFunc,env.lookupVariable(ComSymbols.StringAppend).apply(MarshalAtoms.ParentDirectoryPath.cross(Compound.consFunc,env.lookupVariable(ComSymbols.StrongNameKeyFileName).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();

					// Records the project name under MarshalAtoms.ApplicationNameKey, fetching the
					// project again through GetProject.
					env.lookupVariable(ComSymbols.AddAssemblyInfo).apply(MarshalAtoms.ApplicationNameKey.cross(Compound.consFunc,env.lookupVariable(ComSymbols.GetProjectName).apply(env.lookupVariable(ComSymbols.GetProject).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();

					// The AddReference result is what ifmethod returns for label 1346.
					return env.lookupVariable(ComSymbols.AddReference).apply(MarshalAtoms.EnterpriseServicesNamespace.cross(Compound.consFunc,Compound.nil),null,globals)
;
				}


				/// <summary>
				/// A ClassDeclSymbol form is required, and its arguments are then bound by
				/// position.
				/// </summary>
				public Flowable EvalQueryFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ClassDeclSymbol))!=null)
						return BindQueryArgs(((Compound) exp).cdr,cframe,env,globals);
					else
						return KStream.theEmptyStream;	
				}
				/// <summary>
				/// Binds the first five arguments in order to Mods, NameAtom, Extends, Implements
				/// and ClassBody, and any remaining ones as the Rest segment. A form with fewer
				/// than five arguments fails at the first missing one. For (mods name ext impl body
				/// x y), Rest is (x y); with exactly five, Rest is empty.
				/// </summary>
				public Flowable BindQueryArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Mods,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.NameAtom,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Extends,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Implements,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.ClassBody,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;		
					return BindQueryRest(exp,exp,cframe,env,globals);	
				}
				public Flowable BindQueryRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.Rest,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
				
				/// <summary>
				/// Entry match for rule 2: exactly one argument, bound as LAtom; zero or several
				/// arguments give the empty stream.
				/// </summary>
				public Flowable BindSingleArg (Compound exp, Environment env, Globals globals)
				{
					Frame cframe=PairFrame.nil;
					if (exp!=Compound.nil && exp.cdr==Compound.nil)
					{
						cframe=cframe.addBinding(new Binding(ComSymbols.LAtom,(Flowable)exp.car));
						return cframe;
					}
					else
						return KStream.theEmptyStream;
				}
				/// <summary>
				/// Works like RunGoalCheck but with labels 1344 and 1343, so ExecuteSingle is the
				/// action run.
				/// </summary>
				public Flowable RunSingleCheck (Environment env, Globals globals)
				{
						env.lookupVariable(ComSymbols.ComRegisterVar).flatmap(new ifinternalfunction(1344, 1343, (Ifable)this, env, globals)).forceAllSolutions();
						// LAtom is the argument bound by BindSingleArg, so rule 2 hands back its
						// input.
						return env.lookupVariable(ComSymbols.LAtom);
				}

				/// <summary>
				/// If Definition's first value is a ClassDeclSymbol form with at least five
				/// arguments, ApplySingleUpdate rewrites it. Otherwise BindExpression, which always
				/// returns a frame, binds ElseAtom, and nil is returned without touching the
				/// definition.
				/// </summary>
				public Flowable ExecuteSingle (Environment env, Globals globals)
				{
					Sexp principal=env.lookupVariable(ComSymbols.Definition).getHead();
					Flowable r=null;
					Frame cframe=PairFrame.nil;
				if((r=EvalSingleFunctor(principal,cframe,env,globals))!=KStream.theEmptyStream)
						return ApplySingleUpdate(env.adjoin((Frame)r.getHead()),globals);
					else if ((r=BindExpression(principal,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
						{
						env=env.adjoin((Frame)r.getHead());
						return Compound.nil;
						}
					else
						return Globals.FALSE;
				}
				public Flowable BindExpression (Sexp expr, Frame cframe, Environment env, Globals globals)
				{
					// Always succeeds, binding the whole expression as ElseAtom.
					cframe=cframe.addBinding(new Binding(ComSymbols.ElseAtom,(Flowable)expr));
					return cframe;
				}
				
				/// <summary>
				/// Repeats the first four steps of ApplyQueryBody, but the rebuilt declaration
				/// keeps the original Extends and Implements, and no key, assembly info or
				/// reference is added.
				/// </summary>
				public Flowable ApplySingleUpdate (Environment env, Globals globals)
				{
					// NewBody is defined before it is read by the rebuilt declaration below.
					env.defineVariable(ComSymbols.NewBody,(env.lookupVariable(ComSymbols.ProcClassBody)).apply(env.lookupVariable(ComSymbols.ClassBody).cross(Compound.consFunc,Compound.nil),null,globals)).forceAllSolutions();
					
					// Comments are taken from the current declaration before it is replaced below.
					env.defineVariable(ComSymbols.ClassEmbeddedComments,MUtils.theexecuting(new Compound(ComSymbols.GetEmbeddedComments, Compound.nil),env.lookupVariable(ComSymbols.Definition)).apply(Compound.nil,null,globals)).forceAllSolutions();

					// Rebuilt from Mods, NameAtom, Extends, Implements and NewBody, with Rest's
					// items spliced on by appendFunc.
					env.setVariable(ComSymbols.Definition,(env.lookupVariable(ComSymbols.ClassDeclSymbol)).apply(env.lookupVariable(ComSymbols.Mods).cross(Compound.consFunc,env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Extends).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Implements).cross(Compound.consFunc,env.lookupVariable(ComSymbols.NewBody).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc,Compound.nil)))))),null,globals)).forceAllSolutions() ;
					

					// Reattaches the saved comments to the replaced declaration.
					MUtils.theexecuting(new Compound (ComSymbols.SetEmbeddedComments,Compound.nil),env.lookupVariable(ComSymbols.Definition)).apply(env.lookupVariable(ComSymbols.ClassEmbeddedComments).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
					return Compound.nil;
				}

				public Flowable EvalSingleFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ClassDeclSymbol))!=null)
						return BindSingleArgs(((Compound) exp).cdr,cframe,env,globals);
					else
						return KStream.theEmptyStream;	
				}
				/// <summary>
				/// Positional binding identical to BindQueryArgs. Both rewrites read Mods,
				/// NameAtom, ClassBody and Rest, so the names bound here must match what
				/// ApplySingleUpdate looks up.
				/// </summary>
				public Flowable BindSingleArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Mods,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.NameAtom,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Extends,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.Implements,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;
					if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.ClassBody,(Flowable)exp.car));
					exp=exp.cdr;}
					else
						return KStream.theEmptyStream;		
					return BindSingleRest(exp,exp,cframe,env,globals);	
				}
				public Flowable BindSingleRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.Rest,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}

				/// <summary>
				/// Entry match for rule 0: exactly one argument, which must be a BlockMarker form;
				/// its arguments become the Body segment.
				/// </summary>
				public Flowable EvalUnaryArg (Compound exp, Environment env, Globals globals)
				{
					Frame cframe=PairFrame.nil;
					if (exp!=Compound.nil && exp.cdr==Compound.nil)
						return EvalUnaryFunctor(exp.car,cframe,env,globals);
					else
						return KStream.theEmptyStream;
				}
				public Flowable EvalUnaryFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.BlockMarker))!=null)
						return EvalUnaryFunctorBody(((Compound) exp).cdr,cframe,env,globals);
					else
						return KStream.theEmptyStream;	
				}
				
				public Flowable EvalUnaryFunctorBody (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				  return BindUnaryRest    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				public Flowable BindUnaryRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.Body,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
				
				/// <summary>
				/// Rebuilds the block. MapSegment applies a new rule-1 RuleClosure, sharing this
				/// environment, to Body; SegmentFlatten is applied to that result; and its items
				/// are appended as the arguments of a new BlockMarker form.
				/// </summary>
				public Flowable ExpandClauses (Environment env, Globals globals)
				{	
					return env.lookupVariable(ComSymbols.BlockMarker).apply(
                 		env.lookupVariable(ComSymbols.SegmentFlatten).apply(env.lookupVariable(ComSymbols.MapSegment).apply(new RuleClosure(1, env, globals).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Body).cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc, Compound.nil),null, globals ).cross(Compound.appendFunc,Compound.nil),null, globals);
				}

				/// <summary>
				/// Entry match for rule 1: exactly one clause, bound as PAtom.
				/// </summary>
				public Flowable BindClauseHead (Compound exp, Environment env, Globals globals)
				{
					Frame cframe=PairFrame.nil;
					if (exp!=Compound.nil && exp.cdr==Compound.nil)
					{
						cframe=cframe.addBinding(new Binding(ComSymbols.PAtom,(Flowable)exp.car));
						return cframe;
					}
					else
						return KStream.theEmptyStream;
				}

				public Flowable SolveClauses (Environment env, Globals globals)
				{
	 				return SolveClauseBody(env,globals);
				}
				
				/// <summary>
				/// Tries three shapes of the clause in order and rewrites with the first that
				/// matches. The shapes are a MethodDecl named by one of three known atoms, a
				/// MethodDecl named OnComRegisterName with one BooleanSymbol parameter, and finally
				/// any clause, which is returned unchanged.
				/// </summary>
				public Flowable SolveClauseBody (Environment env, Globals globals)
				{
						Sexp principal=env.lookupVariable(ComSymbols.PAtom).getHead();
						Flowable r=null;
						Frame cframe=PairFrame.nil;
					if((r=EvalAppendFunctor(principal,cframe,env,globals))!=KStream.theEmptyStream)
					{
						env=env.adjoin((Frame)r.getHead());
						// The modifier list is replaced by the results of ProtectedOverridedSymbol
						// and OverridesSymbol. The return type, name and remaining items are kept,
						// with Rest spliced in.
						return env.lookupVariable(ComSymbols.MethodDecl).apply(env.lookupVariable(ComSymbols.ModifiersList).apply(env.lookupVariable(ComSymbols.ProtectedOverridedSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(ComSymbols.OverridesSymbol).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(ComSymbols.ReturnTypeName).cross(Compound.consFunc,env.lookupVariable(ComSymbols.NameAtom).cross(Compound.consFunc,env.lookupVariable(ComSymbols.Rest).cross(Compound.appendFunc,Compound.nil)))),null,globals);
					}else if((r=EvalGoalStream(principal,cframe,env,globals))!=KStream.theEmptyStream)
					{
						env=env.adjoin((Frame)r.getHead());
						// Builds a Segment of five items. First comes a ComRegisterFunction form,
						// then a void method named RegisterFunctionName taking one parameter
						// (IdSymbol of TypeName, TypeKeyword) whose body calls OnComRegisterName
						// with Globals.TRUE. Next come a ComUnregisterFunction form and the
						// matching UnregisterFunctionName method passing Globals.FALSE. Last is
						// the original method, taken from MethodRegistration. Both new methods
						// reuse the original's Modifiers.
						return env.lookupVariable ( ComSymbols.Segment ) .apply ( env.lookupVariable ( ComSymbols.ComRegisterFunction ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.MethodDecl ) .apply ( env.lookupVariable ( ComSymbols.ModifiersList ) .apply ( env.lookupVariable ( ComSymbols.Modifiers ) .cross ( Compound.appendFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.VoidSymbol ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , MarshalAtoms.RegisterFunctionName.cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.ParamListSymbol ) .apply ( env.lookupVariable ( ComSymbols.ParamSymbol ) .apply ( env.lookupVariable ( ComSymbols.IdSymbol ) .apply ( MarshalAtoms.TypeName.cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , MarshalAtoms.TypeKeyword.cross ( Compound.consFunc , Compound.nil ) ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.ThrowsList ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.BlockMarker ) .apply ( env.lookupVariable ( ComSymbols.CallSymbol ) .apply ( env.lookupVariable ( ComSymbols.IdSymbol ) .apply ( MarshalAtoms.OnComRegisterName.cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , Globals.TRUE.cross ( Compound.consFunc , Compound.nil ) ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) ) ) ) ) ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.ComUnregisterFunction ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.MethodDecl ) .apply ( env.lookupVariable ( ComSymbols.ModifiersList ) .apply ( env.lookupVariable ( ComSymbols.Modifiers ) .cross ( Compound.appendFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.VoidSymbol ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , MarshalAtoms.UnregisterFunctionName.cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.ParamListSymbol ) .apply ( env.lookupVariable ( ComSymbols.ParamSymbol ) .apply ( env.lookupVariable ( ComSymbols.IdSymbol ) .apply ( MarshalAtoms.TypeName.cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , MarshalAtoms.TypeKeyword.cross ( Compound.consFunc , Compound.nil ) ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.ThrowsList ) .apply ( Compound.nil , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.BlockMarker ) .apply ( env.lookupVariable ( ComSymbols.CallSymbol ) .apply ( env.lookupVariable ( ComSymbols.IdSymbol ) .apply ( MarshalAtoms.OnComRegisterName.cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , Globals.FALSE.cross ( Compound.consFunc , Compound.nil ) ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) , null , globals ) .cross ( Compound.consFunc , Compound.nil ) ) ) ) ) ) , null , globals ) .cross ( Compound.consFunc , env.lookupVariable ( ComSymbols.MethodRegistration ) .cross ( Compound.consFunc , Compound.nil ) ) ) ) ) , null , globals );
					}else if((r=BindClauseExpression(principal,cframe,env,globals))!=KStream.theEmptyStream)
					{
						env=env.adjoin((Frame)r.getHead());
						// Fallback: the clause is returned exactly as it came.
						return env.lookupVariable(ComSymbols.ElseAtom);
					}else
						return Globals.FALSE;
				}
				public Flowable BindClauseExpression (Sexp expr, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.ElseAtom,(Flowable)expr));
					return cframe;
				}
				/// <summary>
				/// Matches the second shape, then binds the whole clause as MethodRegistration
				/// (label 10) so it can be emitted again after the generated methods.
				/// </summary>
				public Flowable EvalGoalStream (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					Flowable sols=null;sols=  EvalGoalFunctor(exp,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,10,new Object[]{exp,   env,    globals}) );
				}

				public Flowable BindGoalStream (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
						cframe=cframe.addBinding(new Binding(ComSymbols.MethodRegistration,(Flowable)exp));
						return cframe;
				}
				/// <summary>
				/// Expected form: (MethodDecl (ModifiersList ...) (VoidSymbol) OnComRegisterName
				/// (ParamListSymbol (ParamSymbol (BooleanSymbol) name)) (ThrowsList) (BlockMarker
				/// ...)). Each part is checked by one method in the chain that follows.
				/// </summary>
				public Flowable EvalGoalFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.MethodDecl))!=null)
				    return EvalGoalList(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				/// <summary>
				/// Each list step matches the head element and passes the tail on through a labeled
				/// continuation. Because an exhausted list fails, any missing part makes the whole
				/// match fail.
				/// </summary>
				public Flowable EvalGoalList (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalFirstFunctor(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,9,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				public Flowable EvalBodyList (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalTailFunctor(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,8,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				/// <summary>
				/// The element after the return type must equal OnComRegisterName; the parameter
				/// list is matched next.
				/// </summary>
				public Flowable EvalBodyTail (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil && exp.car.equalp(MarshalAtoms.OnComRegisterName))
					exp=exp.cdr;
				else
					return KStream.theEmptyStream;
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalHeadFunctor(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,7,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				/// <summary>
				/// Matches the throws list, then the body (label 6).
				/// </summary>
				public Flowable EvalBodyGoals (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalBodyArgs(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,6,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				/// <summary>
				/// The body must be the last item: exactly one element left, so anything after the
				/// block makes the match fail.
				/// </summary>
				public Flowable EvalBodySingle (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil && exp.cdr==Compound.nil)
					return EvalBodyFunctor(exp.car,cframe,env,globals);
				else
					return KStream.theEmptyStream;
				}
				public Flowable EvalBodyFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.BlockMarker))!=null)
				    return EvalBodyFunctorArgs(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable EvalBodyFunctorArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					return BindBodyFunctor(exp,exp,cframe,env,globals);
				}
				
				public Flowable BindBodyFunctor (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					// Binds all the block's statements as Body.
					cframe=cframe.addBinding(new Binding(ComSymbols.Body,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}

				/// <summary>
				/// The throws list must have no arguments.
				/// </summary>
				public Flowable EvalBodyArgs (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ThrowsList))!=null)
				    return MatchEmptyBody(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable MatchEmptyBody (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					// A form with any argument after its functor fails.
					if (exp==Compound.nil)
						return cframe;
					else
						return KStream.theEmptyStream;
				}
				
				public Flowable EvalHeadFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ParamListSymbol))!=null)
				    return EvalHeadArgs(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				/// <summary>
				/// The parameter list must hold exactly one parameter.
				/// </summary>
				public Flowable EvalHeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp!=Compound.nil && exp.cdr==Compound.nil)
						return EvalHeadGoal(exp.car,cframe,env,globals);
					else
						return KStream.theEmptyStream;
				}
				public Flowable EvalHeadGoal (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ParamSymbol))!=null)
				    return EvalHeadList(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				/// <summary>
				/// The parameter's first part is its type, checked by EvalHeadCheck; the rest goes
				/// to BindHeadArg (label 5).
				/// </summary>
				public Flowable EvalHeadList (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalHeadCheck(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,5,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				/// <summary>
				/// After the type, exactly one item must remain; it is bound as ParamName.
				/// </summary>
				public Flowable BindHeadArg (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp!=Compound.nil && exp.cdr==Compound.nil)
					{
						cframe=cframe.addBinding(new Binding(ComSymbols.ParamName,(Flowable)exp.car));
						return cframe;
					}
					else
						return KStream.theEmptyStream;
				}
				/// <summary>
				/// The parameter type must be a BooleanSymbol form with no arguments.
				/// </summary>
				public Flowable EvalHeadCheck (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.BooleanSymbol))!=null)
				    return MatchEndOfList(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable MatchEndOfList (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp==Compound.nil)
						return cframe;
					else
						return KStream.theEmptyStream;
				}
				
				/// <summary>
				/// The return type must be a VoidSymbol form with no arguments.
				/// </summary>
				public Flowable EvalTailFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.VoidSymbol))!=null)
				    return MatchTailEnd(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable MatchTailEnd (Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if (exp==Compound.nil)
						return cframe;
					else
						return KStream.theEmptyStream;
				}
				
				/// <summary>
				/// Binds every argument of the leading ModifiersList form, whatever they are, as
				/// the Modifiers segment.
				/// </summary>
				public Flowable EvalFirstFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ModifiersList))!=null)
				    return EvalFirstArgs(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				
				public Flowable EvalFirstArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				  return BindFirstArgs    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				public Flowable BindFirstArgs (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.Modifiers,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}

				/// <summary>
				/// First shape: (MethodDecl (ModifiersList ...) returnType name . rest), where name
				/// equals ActivateName, CanBePooledAttr or DeactivateName.
				/// </summary>
				public Flowable EvalAppendFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.MethodDecl))!=null)
				    return EvalAppendArgs(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable EvalAppendArgs (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalAppendFunctorAlt(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,4,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				/// <summary>
				/// Binds the element after the modifiers as ReturnTypeName. The next element must
				/// be one of the three names, and whatever follows it becomes Rest (label 3). A
				/// method with fewer elements fails.
				/// </summary>
				public Flowable EvalAppendRest (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				if (exp!=Compound.nil)
					{ cframe=cframe.addBinding(new Binding(ComSymbols.ReturnTypeName,(Flowable)exp.car));
					exp=exp.cdr;}
				else
					return KStream.theEmptyStream;
				if (exp!=Compound.nil)
				 	{Flowable sols=null;sols=  EvalAppendHead(exp.car,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,3,new Object[]{exp.cdr,   env,    globals}) );}
				else
					return KStream.theEmptyStream;
				}

				public Flowable EvalAppendSegment (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				  return BindAppendSegment    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				public Flowable BindAppendSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					// Rest here holds the items after the name and may be empty.
					cframe=cframe.addBinding(new Binding(ComSymbols.Rest,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}
 
				/// <summary>
				/// For each alternative that matches, binds the element as NameAtom (label 2).
				/// </summary>
				public Flowable EvalAppendHead (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					Flowable sols=null;sols=  InterleaveAppend(exp,cframe,env,globals);return    sols.flatmap( new GenericInternalFunction(this  ,2,new Object[]{exp,   env,    globals}) );
				}
 
				public Flowable BindAppendSource (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					// The matched name becomes NameAtom, which SolveClauseBody puts back into the
					// rebuilt declaration.
					cframe=cframe.addBinding(new Binding(ComSymbols.NameAtom,(Flowable)exp));
					return cframe;
				}

				/// <summary>
				/// Tests the element against ActivateName now, and against CanBePooledAttr and
				/// DeactivateName through promises (labels 1 and 0).
				/// </summary>
				public Flowable InterleaveAppend (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					Frame cframe0=cframe;
					// cframe0 is the frame before any test, handed unchanged to the deferred
					// alternatives.
					return MatchAtomBody(exp,cframe,env,globals).interleave(new GenericPromise(this,1,new Object[] { exp, cframe0, env, globals }));
				}
 
				/// <summary>
				/// Succeeds with the unchanged frame only when the element equals
				/// MarshalAtoms.DeactivateName.
				/// </summary>
				public Flowable MatchAtomGoal (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if(!exp.equalp(MarshalAtoms.DeactivateName))
				    return KStream.theEmptyStream;
				  else
				    return cframe;
				}
 
				/// <summary>
				/// Succeeds with the unchanged frame only when the element equals
				/// MarshalAtoms.CanBePooledAttr.
				/// </summary>
				public Flowable MatchAtomAlternate (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if(!exp.equalp(MarshalAtoms.CanBePooledAttr))
				    return KStream.theEmptyStream;
				  else
				    return cframe;
				}
 
				/// <summary>
				/// Succeeds with the unchanged frame only when the element equals
				/// MarshalAtoms.ActivateName.
				/// </summary>
				public Flowable MatchAtomBody (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if(!exp.equalp(MarshalAtoms.ActivateName))
				    return KStream.theEmptyStream;
				  else
				    return cframe;
				}
				
				public Flowable EvalAppendFunctorAlt (Sexp exp, Frame cframe, Environment env, Globals globals)
				{
				  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.ModifiersList))!=null)
				    return EvalAppendTail(((Compound)exp).cdr,cframe,env,globals);
				  else
				    return KStream.theEmptyStream;
				}
				public Flowable EvalAppendTail (Compound exp, Frame cframe, Environment env, Globals globals)
				{
				  return BindAppendTail    ( exp,     exp,    cframe,    env,   globals);
				}
				  
				/// <summary>
				/// Binds the modifiers as a segment; SolveClauseBody discards them when it rebuilds
				/// the first shape.
				/// </summary>
				public Flowable BindAppendTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				{
					cframe=cframe.addBinding(new Binding(ComSymbols.Modifiers,(Flowable)new SegmentAtom (exp,Compound.nil)));
					return cframe;
				}

				/// <summary>
				/// Resumes a deferred step. Labels 0, 1, 12 and 14 are promises whose saved state
				/// already holds the frame; the others are flatmap functions that receive the next
				/// solution frame as arg. The layout of state for each label must match the object
				/// array built where that label is created.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
				switch( label ) {
				case 0 : return  MatchAtomGoal((Sexp) state[0],(Frame) state[1], (Environment) state[2],(Globals) state[3]) ;
				// Label 1 tests CanBePooledAttr and defers the DeactivateName test (label 0) with
				// the same saved state.
				case 1 : return MatchAtomAlternate((Sexp) state[0],(Frame) state[1], (Environment) state[2],(Globals) state[3]) .interleave(new GenericPromise(this  ,0,new Object[] {(Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]})); 
				case 2 : return  BindAppendSource((Sexp) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 3 : return  EvalAppendSegment((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 4 : return  EvalAppendRest((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 5 : return  BindHeadArg((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 6 : return  EvalBodySingle((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 7 : return  EvalBodyGoals((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 8 : return  EvalBodyTail((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 9 : return  EvalBodyList((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 10 : return  BindGoalStream((Sexp) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				// Labels 11 and 16 adjoin the solution frame to this closure's own environment,
				// through the shared InternalFunction.addjoinresult, before running the rule body;
				// their state holds only globals.
				case 11 : 	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return  ExpandClauses(InternalFunction.addjoinresult, (Globals)state[0]) ;
				case 12 : return  EvalFunctorGoal((Sexp) state[0],(Frame) state[1], (Environment) state[2],(Globals) state[3]) ;
				case 13 : return  EvalCompoundSegment((Compound) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				// Moves the split point one cell on, reusing the list start and the frame saved
				// before FirstString was bound.
				case 14 : return  EvalSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]) ;
				case 15 : return  BindResult((Sexp) state[0],(Frame) arg, (Environment) state[1],(Globals) state[2]) ;
				case 16 : 	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return  RunGoalCheck(InternalFunction.addjoinresult, (Globals)state[0]) ;
				}
				// A label with no case returns null.
				return null;
				}

				/// <summary>
				/// Selects the rule apply runs: 0 expands a block, 1 rewrites one clause, 2 updates
				/// the class body, and 3 checks an attribute segment and rewrites the class.
				/// </summary>
				int closureid = 0;
				/// <summary>
				/// env is handed to the base class and is the environment apply extends with each
				/// match.
				/// </summary>
				public RuleClosure (int cid, Environment env, Globals globals):base(env)  { closureid = cid;}

				/// <summary>
				/// Matches args for the selected rule, extends env with the first solution frame
				/// and runs the rule. When exp is ComSymbols.CallXOperator, rules 0 and 3 instead
				/// return a flatmap over every solution frame.
				/// </summary>
				public override Flowable apply(Compound args, Flowable exp, Globals globals)
				{
						Flowable sols=null;
						Flowable r=null;
						switch(closureid){
						case 1:	r=BindClauseHead(args, env, globals);
							if (r!=KStream.theEmptyStream)
								sols=SolveClauses(env.adjoin((Frame)r.getHead()), globals);
	 					break;
						case 3:	r=EvalSingleGoal(args, env, globals);
							if (r!=KStream.theEmptyStream)
								if(exp!=ComSymbols.CallXOperator)
									sols=RunGoalCheck(env.adjoin((Frame)r.getHead()), globals);
								else
									sols=r.flatmap( new GenericInternalFunction(this  ,16,new Object[]{globals}) );
	 					break;
						case 2:	r=BindSingleArg(args, env, globals);
							if (r!=KStream.theEmptyStream)
								sols=RunSingleCheck(env.adjoin((Frame)r.getHead()), globals);
	 					break;
						case 0:	r=EvalUnaryArg(args, env, globals);
							if (r!=KStream.theEmptyStream)
								if(exp!=ComSymbols.CallXOperator)
									sols=ExpandClauses(env.adjoin((Frame)r.getHead()), globals);
								else
									sols=r.flatmap( new GenericInternalFunction(this  ,11,new Object[]{globals}) );
	 					break;
						}
						// On a failed match, CallXOperator gets the empty stream. Otherwise a
						// SymbolAtom exp is returned as the result, and anything else raises
						// UnknownErrorException with exp's text, or "Out of the language" when exp
						// is null.
						if(r==KStream.theEmptyStream)
							if (exp==ComSymbols.CallXOperator) sols=KStream.theEmptyStream;
							else if (exp is SymbolAtom) sols=exp;
							else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
						return sols;
				}
		}
	}
