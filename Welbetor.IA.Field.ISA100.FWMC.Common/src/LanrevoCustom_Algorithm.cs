using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
	public class LanrevoCustom_Algorithm
	{
		static AESInterface aes_obj = new AESInterface();
		static byte[] LanrevoCustom_n = LANREVOFunMgr.Value0;
		static byte[] LanrevoCustom_k = LANREVOFunMgr.Value1;
		
		public LanrevoCustom_Algorithm()
		{
			LanrevoCustomInit(LanrevoCustom_k);
		}
		
		/****************************************************************
		 *	Function name:	GetB0()
		 *	Return value:	none
		 *	Parameters:		nMAC		[in]  the length of MAC
		 *					nAdata		[in]  the length of Additional Data
		 *					nPayload	[in]  the length of payload
		 *					Nonce		[in]  a random nonce
		 *					nNonce		[in]  the length of the nonce
		 *					Block		[out] the first block of the CBC tag
		 *	Description:	Get the first block of the CBC tag B0 for CCM mode.
		 ****************************************************************/
		private void GetB0(uint nMAC, uint nAdata, uint nPayload, byte[] Nonce, uint nNonce, byte[] Block)
		{
			int index;
			uint q;
			uint Pos = 0;
			byte B0_Flags = 0;
			
			// Preapre B0 flags from AD and M
			if (nAdata > 0)
				B0_Flags |= 0x40;
            
			B0_Flags |= (byte)((((nMAC - 2) / 2) & 7) << 3);

			// Prepare B0 flags
			q = 15 - nNonce;
			B0_Flags |= (byte)((q - 1) & 7);
			
			/* Flags field */
			Block[Pos++] = B0_Flags;
			/* Nonce */
			for (index = 0; index < nNonce; index++)
			{
				Block[Pos++] = Nonce[index];
			}
			/* Q */
			index = (int)(15 - nNonce);
			for ( ; index > 0; index--)
			{
				Block[Pos++] = (byte)((nPayload >> ((index - 1) * 8)) & 0xFF);
			}
		}
		
		/****************************************************************
		 *	Function name:	GetAdataBlocksNum()
		 *	Return value:	the number of AD blocks
		 *	Parameters:		nAdata		[in] the length of Additional Data
		 *	Description:	Get the number of additional data blocks.
		 ****************************************************************/
		private uint GetAdataBlocksNum(uint nAdata)
		{
			uint nTemp;
			uint nValue = nAdata;
			
			if (nAdata == 0)
			{
				return 0;
			}
			
			if (nAdata < 65279)
			{
				nValue += 2;
			}
			else
			{
				nValue += 6;
			}
			nTemp = (nValue + 15) / 16;
			
			return nTemp;
		}
		
		/****************************************************************
		 *	Function name:	GetPayloadBlocksNum()
		 *	Return value:	the number of payload data blocks
		 *	Parameters:		nPayload	[in] the length of payload
		 *	Description:	Get the number of payload data blocks.
		 ****************************************************************/
		private uint GetPayloadBlocksNum(uint nPayload)
		{
			uint nTemp = (nPayload + 15) / 16;
			
			return nTemp;
		}
		
		/****************************************************************
		 *	Function name:	GetAdataBi()
		 *	Return value:	none
		 *	Parameters:		i			[in]  number of current block
		 *					Adata		[in]  additional data
		 *					nAdata		[in]  the length of additional data
		 *					Block		[out] Bi blocks
		 *	Description:	Get Bi blocks of additional data
		 ****************************************************************/
		private void GetAdataBi(uint i, byte[] Adata, uint nAdata, byte[] Block)
		{
			uint nFirstBlock;
			uint nValue;
			uint Pos = 0;
			
			if (nAdata < 65279)
			{
				nFirstBlock = 2;
			}
			else
			{
				nFirstBlock = 6;
			}
			
			if (i == 0)
			{
				if (nAdata < 65279)
				{
					Block[Pos++] = (byte)((nAdata >> 8) & 0xFF);
					Block[Pos++] = (byte)((nAdata) & 0xFF);
				}
				else
				{
					Block[Pos++] = 0xFF;
					Block[Pos++] = 0xFE;
					Block[Pos++] = (byte)((nAdata >> 24) & 0xFF);
					Block[Pos++] = (byte)((nAdata >> 16) & 0xFF);
					Block[Pos++] = (byte)((nAdata >> 8) & 0xFF);
					Block[Pos++] = (byte)((nAdata) & 0xFF);
				}
				
				i = 0;
				
				for ( ; i < 16-nFirstBlock; i++)
				{
					if (i < nAdata)
					{
						Block[Pos++] = Adata[i];
					}
					else
					{
						Block[Pos++] = 0;
					}
				}
				
				return;
			}
			
			nValue = (i * 16) - nFirstBlock;
			i = 0;
			
			for ( ; i < 16; i++)
			{
				if ((i + nValue) < nAdata)
				{
					Block[Pos++] = Adata[i + nValue];
				}
				else
				{
					Block[Pos++] = 0;
				}
			}
		}
		
		/****************************************************************
		 *	Function name:	GetPayloadBi()
		 *	Return value:	none
		 *	Parameters:		i			[in]  number of current block
		 *					Payload		[in]  payload data
		 *					nPayload	[in]  the length of payload data
		 *					Block		[out] Bi blocks
		 *	Description:	Get Bi blocks of payload data
		 ****************************************************************/
		private void GetPayloadBi(uint i, byte[] Payload, uint nPayload, byte[] Block)
		{
			uint nValue;
			uint Pos = 0;
			
			nValue = i * 16;
			
			i = 0;
			
			for ( ; i < 16; i++)
			{	
				if ((i + nValue) < nPayload)
				{
					Block[Pos++] = Payload[i + nValue];
				}
				else
				{
					Block[Pos++] = 0;
				}
			}
		}
		
		/****************************************************************
		 *	Function name:	GetAi()
		 *	Return value:	none
		 *	Parameters:		Nonce		[in]  The nonce
		 *					nNonce		[in]  The length of the nonce
		 *					Counter		[in]  The current counter 
		 *					Ai			[out] The 16 byte Ai values
		 *	Description:	Get i bytes block for counter mode
		 ****************************************************************/
		private void GetAi(byte[] Nonce, uint nNonce, uint Counter, byte[] Ai)
		{
			int index;
			uint q;
			byte A_Flags = 0;
			uint Pos = 0;
			
			// Prepare A0 flags
			q = 15 - nNonce;
			
			A_Flags |= (byte)((q - 1) & 7);
			
			Ai[Pos++] = A_Flags;
			
			/* Nonce*/
			for (index = 0; index < nNonce; index++)
			{
				Ai[Pos++] = Nonce[index];
			}
			
			/* Q + Counter*/
			index = (int)nNonce;    
			for ( ; index < (15); index++)
			{
				Ai[Pos++] = (byte)((Counter >> ((15 - index - 1) * 8)) & 0xFF);
			}
		}
		
		/****************************************************************
		 *	Function name:	XORBlock()
		 *	Return value:	none
		 *	Parameters:		blocksA		[in]  Block A
		 *					blocksB		[in]  Block B
		 *					result		[out] The result
		 *	Description:	Make a xor of blocksA and blocksB
		 ****************************************************************/
		private void XORBlock(byte[] blocksA, byte[] blocksB, byte[] result)
		{
			for (uint i = 0; i < 16; i ++)
			{
				result[i] = (byte)(blocksA[i] ^ blocksB[i]);
			}
		}
		
		/****************************************************************
		 *	Function name:	LanrevoCustomSet()						
		 *	Return value:	none
		 *	Parameters:	Adata		 [in]  - additional data
		 *				nAdata		 [in]  - the length of additional data
		 *				Payload		 [in]  - data need to chiper
		 *				nPayload	 [in]  - the length of data
		 *				Nonce		 [in]  - a random noce
		 *				nNonce		 [in]  - the length of nonce
		 *				Counter		 [in]  - intial counter
		 *				nMAC		 [in]  - the length of MAC
		 *				CipherText	 [out] - the chiperText
		 *				MAC			 [out] - MAC
		 *	Description:	Straight Encryption and Authentication mode.
		 ****************************************************************/
		private void LanrevoCustomSet(byte[] Adata, uint nAdata, byte[] Payload, 
						  uint nPayload, byte[] Nonce, uint nNonce,
						  uint Counter, uint nMAC, byte[] CipherText, byte[] MAC)
		{
			uint i;
			uint j;
			uint Pos;
			uint AdataBlocksNum;
			uint PayloadBlocksNum;
			byte[] B = new byte[16];
			byte[] Bi = new byte[16];
			// Get the additional data blocks
			AdataBlocksNum = GetAdataBlocksNum(nAdata);
			
			// Get the payload data blocks
			PayloadBlocksNum = GetPayloadBlocksNum(nPayload);
			
			// Get the CBC tag
			if (nMAC > 0)
			{
				// Get the first block of CBC tag
				GetB0(nMAC, nAdata, nPayload, Nonce, nNonce, B);
				
				// Encrypt the first block of CBC tag
				aes_obj.Cipher(B, B);
				
				// Get the Additional blocks of CBC tag
				for (i = 0; i < AdataBlocksNum; i++)
				{
					GetAdataBi(i, Adata, nAdata, Bi);
					XORBlock(B, Bi, B);
					aes_obj.Cipher(B, B);
				}
				
				// Get the Payload blocks of CBC tag
				for (i = 0; i < PayloadBlocksNum; i++)
				{
					GetPayloadBi(i, Payload, nPayload, Bi);
					XORBlock(B, Bi, B);
					aes_obj.Cipher(B, B);
				}
				
				
				// Get the i counter block
				GetAi(Nonce, nNonce, Counter, Bi);
				aes_obj.Cipher(Bi, Bi);
				
				XORBlock(B, Bi, B);
				
				// Get the CBC tag
				j = 0;
				for (i = 0; i < nMAC; i++)
				{
					MAC[j] = B[i];
					j ++;
				}
			}
			
			// Do encryption			
			j = 0;
			for (i = 1; i <= PayloadBlocksNum; i++)
			{
				// Select CTR_i0 = E(K, A_i0)
				GetAi(Nonce, nNonce, (Counter + i), Bi);
				aes_obj.Cipher(Bi, B);
				
				//Get payload
				GetPayloadBi((i - 1), Payload, nPayload, Bi);
				
				// Xor with the payload
				XORBlock(B, Bi, B);
				
				// Output the encrypted payload
				for (Pos = 0; ((Pos < 16) && (j < nPayload)); Pos++)
				{
					CipherText[j] = B[Pos];
					j ++;
				}
			}
		}
		
		/****************************************************************
		 *	Function name:	LanrevoCustomGet()						
		 *	Return value:	OK - 0; Mismatch -1
		 *	Parameters:	Adata		 [in]  - additional data
		 *				nAdata		 [in]  - the length of additional data
		 *				CipherText	 [in]  - data need to decrypt
		 *				nCipherText	 [in]  - the length of data
		 *				MAC			 [in]  - the message authentication code
		 *				nMAC		 [in]  - the length of MAC
		 *				Nonce		 [in]  - a random noce
		 *				nNonce		 [in]  - the length of nonce
		 *				Counter		 [in]  - intial counter
		 *				Payload		 [out] - payload
		 *	Description:	Straight/Inverse Encryption and Authentication 
		 *					mode.
		 ****************************************************************/
        private int LanrevoCustomGet(byte[] Adata, uint nAdata, byte[] CipherText,
						   uint nCipherText, byte[] MAC, uint nMAC,
						   byte[] Nonce, uint nNonce, uint Counter,
							byte[] Payload)
		{
			uint i;
			uint j;
			uint Pos;
			uint AdataBlocksNum;
			uint PayloadBlocksNum;
			int RetVal = 0;
			
			byte[] B = new byte[16];
			byte[] Bi = new byte[16];
			
			// Do decryptiion first 
			
			// Get Adata blocks
			AdataBlocksNum = GetAdataBlocksNum(nAdata);
			
			// Get payload data blocks
			PayloadBlocksNum = GetPayloadBlocksNum(nCipherText);
			
			// Calculate CTR blocks for decryption
			j = 0;
			for (i = 1; i <= PayloadBlocksNum; i++)
			{
				// Select CTR_i = E(K, A_i)
				GetAi(Nonce, nNonce, (Counter + i), Bi);
				
				aes_obj.Cipher(Bi, B);
				
				// Get CipherText (encrypted payload)
				GetPayloadBi((i - 1), CipherText, nCipherText, Bi);
				
				// Xor with the encrypted payload
				XORBlock(B, Bi, B);
				
				// Output the decrypted Payload
				for (Pos = 0; ((Pos < 16) && (j < nCipherText)); Pos++)
				{
					Payload[j] = B[Pos];
					j ++;
				}
			}
			
			// Verify the CBC tag
			if (nMAC > 0)
			{
				// Get the Additional and Payload blocks of CBC tag Xi forming
				GetB0(nMAC, nAdata, j, Nonce, nNonce, B);
				aes_obj.Cipher(B, B);
				
				// Get the Additional blocks
				for (i = 0; i < AdataBlocksNum; i++)
				{
					GetAdataBi(i, Adata, nAdata, Bi);
					XORBlock(B, Bi, B);
					aes_obj.Cipher(B, B);
				}
				
				// Get the Payload blocks
				for (i = 0; i < PayloadBlocksNum; i++)
				{
					GetPayloadBi(i, Payload, j, Bi);
					XORBlock(B, Bi, B);
					aes_obj.Cipher(B, B);
				}
				
				// Get the first counter block
				GetAi(Nonce, nNonce, Counter, Bi);
				aes_obj.Cipher(Bi, Bi);
				
				XORBlock(B, Bi, B);
				
				// Verify the CBC tag
				for (i = 0; i < nMAC; i++)
				{
					if (MAC[i] != B[i])
					{
						RetVal = -1;
						break;
					}
				}
			}
			
			return RetVal;
		}
		
		
		/*============================================================================*/
		/* Function Name: LanrevoCustomInit                                              */
		/* Following is the description of the input arguments and return value        */
		/*                                                                             */
		/*  Inputs                                                                     */
		/*    key             Symmetric key                                            */
		/*  outputs                                                                    */
		/*  Errors                                                                     */
		/*    None                                                                     */
		/*  This function initializes the 128 bit algorithm object with the key.       */
		/*============================================================================*/
        private void LanrevoCustomInit(byte[] key)
        {
            aes_obj.AESInit(Welbetor.IA.Field.ISA100.AIOTCommon.AES_TYPE.AES_128, key);
            
        }
        public void SetPayload(byte[] payload, uint nPayload)
        {
            LanrevoCustomSet(null, 0, payload, nPayload, 
                    LanrevoCustom_n, (uint)LanrevoCustom_n.Length, 0, 0, payload, null);
        }
        
        public void GetPayload(byte[] cipherText, uint nCipherText)
        {
            
            LanrevoCustomGet(null, 0, cipherText, 
                nCipherText, null, 0, LanrevoCustom_n, (uint)LanrevoCustom_n.Length, 0, cipherText);
        }
		
	}
}
