/*
 * Implements a closure with two variants, chosen by closureid, that accept an argument list of
 * exactly two items and apply a looked-up function to them. apply first runs ParseOperands or
 * ParseKeyOperands. These bind the first argument and, through the functor-check and frame
 * helpers, the two operands of the second argument into a frame; any mismatch in shape yields
 * KStream.theEmptyStream. A built frame is adjoined to the closure's environment and passed to
 * EvaluateJoinRows or EvaluateKeyJoinRows. This happens either at once or, when exp is
 * Symbols.z143575, per element through flatmap and call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{

   using System;
   using Interpreter = Zenletia.Kablok.Runtime;
   using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
   using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using matcher = Zenletia.Kablok.Runtime.matcher;
   using environments = Zenletia.Kablok.Runtime.evaluator.environments;
   using streams = Zenletia.Kablok.Runtime.evaluator.streams;
   using exceptions = Zenletia.Kablok.Runtime.exceptions;
   using utils = Zenletia.Kablok.Runtime.utils;
      
      

   /// <summary>
   /// Variant 1 pairs ParseOperands with EvaluateJoinRows and variant 0 pairs ParseKeyOperands with
   /// EvaluateKeyJoinRows; the two paths match step for step and differ only in which function the
   /// rows are finally applied to.
   /// </summary>
   public class JoinClosure : atoms.ClosureAtom
   {


      /// <summary>
      /// Accepts only a two-element list: the first element is bound to Symbols.m45078 and the
      /// second must pass the functor check. For example (p (F a b)), with F passing, gives a frame
      /// with p, a and b bound, while (), (p) or (p q r) give the empty stream.
      /// </summary>
      public  streams.Flowable ParseOperands( compounds.Compound exp,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         environments.Frame frame = environments.PairFrame.nil;
         // An empty argument list has nothing to bind, so no frame is built.
         if  (object.ReferenceEquals(exp, compounds.Compound.nil))
         {
            return (streams.KStream.theEmptyStream);
         }
         else
         {
            frame = frame.addBinding( new environments.Binding(Symbols.m45078, (streams.Flowable)exp.car));
            exp = exp.cdr;
         }

        
         // Exactly one item must remain after the first; the cdr test rejects longer lists.
         if  (!object.ReferenceEquals(exp, compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, compounds.Compound.nil))
         {
            return (ParseFunctorOperands(exp.car, frame, env, globals));
         }
         return (streams.KStream.theEmptyStream);
                  
   }


      /// <summary>
      /// wfeFunctorCheckExpression returns null when exp fails the check against Symbols.m43816;
      /// otherwise its result is used as a compound whose cdr holds the operands passed to
      /// BindOperandFrame.
      /// </summary>
      public  streams.Flowable ParseFunctorOperands( sexpressions.Sexp exp,  environments.Frame cframe,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         if  ((object)(exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, (sexpressions.Sexp)Symbols.m43816))!=null)
         {
            return (BindOperandFrame(((compounds.Compound)exp).cdr, cframe, env, globals));
         }
          return (streams.KStream.theEmptyStream);
                     
   }


      /// <summary>
      /// Binds the first operand to Symbols.z143817 and the second to Symbols.z143819 on top of the
      /// frame received, and returns that frame as the result stream; any operand count other than
      /// two returns the empty stream, which callers test by reference.
      /// </summary>
      public  streams.Flowable BindOperandFrame( compounds.Compound exp,  environments.Frame cframe,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         if  (exp.Length() == 2)
         {
            cframe = cframe.addBinding( new environments.Binding(Symbols.z143817, (streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding( new environments.Binding(Symbols.z143819, (streams.Flowable)exp.car));
            exp = exp.cdr;
            return (cframe);
         }
         return (streams.KStream.theEmptyStream);
      }


      /// <summary>
      /// Applies the function bound to Symbols.z144795 to a three-element list: the function bound
      /// to Symbols.m43816 applied to the z143817 operand, then the m45078 value, then m43816
      /// applied to the z143819 operand. Each operand is first crossed with appendFunc and nil, and
      /// the list is built from the innermost nil outward through cross with consFunc.
      /// </summary>
      public  streams.Flowable EvaluateJoinRows( environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         return env.lookupVariable(Symbols.z144795).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross((streams.InternalFunction)compounds.Compound.appendFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,env.lookupVariable(Symbols.m45078).cross((streams.InternalFunction)compounds.Compound.consFunc,env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross((streams.InternalFunction)compounds.Compound.appendFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil))), null, globals);
      }


      /// <summary>
      /// Same shape check and bindings as ParseOperands, reached from apply when closureid is 0.
      /// </summary>
      public  streams.Flowable ParseKeyOperands( compounds.Compound exp,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         environments.Frame frame = environments.PairFrame.nil;
         if  (object.ReferenceEquals(exp, compounds.Compound.nil))
         {
            return (streams.KStream.theEmptyStream);
         }
         else
         {
            frame = frame.addBinding( new environments.Binding(Symbols.m45078, (streams.Flowable)exp.car));
            exp = exp.cdr;
         }

        
         if  (!object.ReferenceEquals(exp, compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, compounds.Compound.nil))
         {
            return (ParseKeyFunctorOperands(exp.car, frame, env, globals));
         }
         return (streams.KStream.theEmptyStream);
                  
   }


      /// <summary>
      /// Same functor test as ParseFunctorOperands, ending in BindKeyOperandFrame.
      /// </summary>
      public  streams.Flowable ParseKeyFunctorOperands( sexpressions.Sexp exp,  environments.Frame cframe,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         if  ((object)(exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, (sexpressions.Sexp)Symbols.m43816))!=null)
         {
            return (BindKeyOperandFrame(((compounds.Compound)exp).cdr, cframe, env, globals));
         }
          return (streams.KStream.theEmptyStream);
                     
   }


      /// <summary>
      /// Binds the same two operand symbols as BindOperandFrame, so EvaluateKeyJoinRows reads them
      /// under the same names.
      /// </summary>
      public  streams.Flowable BindKeyOperandFrame( compounds.Compound exp,  environments.Frame cframe,  environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         if  (exp.Length() == 2)
         {
            cframe = cframe.addBinding( new environments.Binding(Symbols.z143817, (streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding( new environments.Binding(Symbols.z143819, (streams.Flowable)exp.car));
            exp = exp.cdr;
            return (cframe);
         }
         return (streams.KStream.theEmptyStream);
      }


      /// <summary>
      /// Builds the same argument list as EvaluateJoinRows but applies the function bound to
      /// Symbols.z144945 instead of Symbols.z144795.
      /// </summary>
      public  streams.Flowable EvaluateKeyJoinRows( environments.Environment env,  Interpreter.evaluator.Globals globals)
      {

         return env.lookupVariable(Symbols.z144945).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross((streams.InternalFunction)compounds.Compound.appendFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,env.lookupVariable(Symbols.m45078).cross((streams.InternalFunction)compounds.Compound.consFunc,env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross((streams.InternalFunction)compounds.Compound.appendFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil))), null, globals);
      }



      /// <summary>
      /// Chooses the variant in apply: 1 for the join path and 0 for the key path; any other value
      /// leaves both frame and retval null, so apply returns null.
      /// </summary>
      private int closureid = 0;

      /// <summary>
      /// globals is accepted but not stored; the environment goes to the base closure and is read
      /// back as this.env.
      /// </summary>
      public JoinClosure( int cid,  Interpreter.evaluator.environments.Environment env,  Interpreter.evaluator.Globals globals) : base(env)
      {
         closureid = cid;
      }


      /// <summary>
      /// Callback for the flatmap path of apply: label matches the closureid that created it,
      /// state[0] must be the Globals packed there, and the head of arg is cast to the Frame to
      /// adjoin.
      /// </summary>
      public override   streams.Flowable call( int label,  object[] state,  sexpressions.Sexp arg)
      {
             streams.Flowable retval = null;
         
         switch (label)
         {
                              case 0:
                                    // The adjoined environment is written to the static
                                    // InternalFunction.addjoinresult, a slot shared by every
                                    // caller, before it is passed on.
                                    streams.InternalFunction.addjoinresult = this.env.adjoin((environments.Frame)arg.getHead());
                     retval = this.EvaluateKeyJoinRows(streams.InternalFunction.addjoinresult, (Interpreter.evaluator.Globals)state[0]);
                                    break;
                              
                              case 1:
                                    streams.InternalFunction.addjoinresult = this.env.adjoin((environments.Frame)arg.getHead());
                     retval = this.EvaluateJoinRows(streams.InternalFunction.addjoinresult, (Interpreter.evaluator.Globals)state[0]);
                                    break;
                        }
         // A label other than 0 or 1 returns null.
         return retval;
      }
    
      public override   streams.Flowable apply( compounds.Compound args,  streams.Flowable exp,  Interpreter.evaluator.Globals globals)
      {
             streams.Flowable retval = null;
             streams.Flowable frame = null;
         
         switch (closureid)
         {
                              case 1:
                                    
                     frame = this.ParseOperands(args, this.env, globals);
                     if  (!object.ReferenceEquals(frame, streams.KStream.theEmptyStream))
                     {
                        // Symbols.z143575 as exp selects the flatmap path; any other exp evaluates
                        // the frame's head at once in the adjoined environment.
                        if  (!object.ReferenceEquals(exp, Symbols.z143575))
                        {
                           retval = this.EvaluateJoinRows(this.env.adjoin((environments.Frame)frame.getHead()), globals);
                        }
                        else
                        {
                           // flatmap calls back into call with label 1 and the globals array, once
                           // per element of the frame stream.
                           retval = frame.flatmap(new Interpreter.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }

                     }
                     break;
                              
                              case 0:
                                    
                     frame = this.ParseKeyOperands(args, this.env, globals);
                     if  (!object.ReferenceEquals(frame, streams.KStream.theEmptyStream))
                     {
                        if  (!object.ReferenceEquals(exp, Symbols.z143575))
                        {
                           retval = this.EvaluateKeyJoinRows(this.env.adjoin((environments.Frame)frame.getHead()), globals);
                        }
                        else
                        {
                           // Label 0 sends each element through EvaluateKeyJoinRows in call.
                           retval = frame.flatmap(new Interpreter.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }

                     }
                     break;
                        }
      
        // Reached when parsing failed. If exp is not Symbols.z143575, a symbol is returned
        // unchanged, and anything else raises UnknownErrorException carrying the text of exp, or
        // "Out of the language" when exp is null. If exp is z143575, the empty stream is returned.
        if  (object.ReferenceEquals(frame, streams.KStream.theEmptyStream))
         {
            if  (!object.ReferenceEquals(exp, Symbols.z143575))
            {
               if  (exp is atoms.SymbolAtom)
               {
                  retval = exp;
               }
               else
               {
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
                     }
               
            }
            else
            {
               retval = streams.KStream.theEmptyStream;
            }

         }
         return retval;
      }
   
   }
}
