/*
 * Keeps a per-key record of first use, last use and a count in isolated storage, encrypted with
 * DES. The constructor derives a file name from the key and calls Update. Update holds a named
 * mutex while it loads any existing file and then saves the record back. If loading fails for a
 * reason other than an I/O error, the tracker is marked corrupted and the stored file is not
 * rewritten. Write and Read share one layout: two Int64 DateTime binaries, then an Int32.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace IronXL.Extensions {
internal sealed partial class UsageTracker {
 /// <summary>
 /// A fresh record starts with both timestamps at the same UTC instant and Count at zero.
 /// </summary>
 private sealed class UsageData {
  public DateTime FirstUse;
  public DateTime LastUse;
  public int Count;
  public UsageData() {
   this.FirstUse = this.LastUse = DateTime.UtcNow;
  }
 }

 private UsageData data;
 private string fileName;
 /// <summary>
 /// Never cleared once set, so every later Update that finds the file returns before saving.
 /// </summary>
 private bool corrupted;
 private bool touched;

 public UsageTracker(string key) {
  if (key == null)
   throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(116439), yexryu.qobowp(2053)));
  this.data = new UsageData();
  this.fileName = string.Format(yexnkv.crgplb(yexryt.qobowp(116478), yexryu.qobowp(2054)), (object) yexnbj.zim(key));
  this.Update();
 }

 public bool IsCorrupted {
  get {
   return this.corrupted;
  }
 }

 public DateTime FirstUse {
  get {
   return this.data.FirstUse;
  }
 }

 public DateTime LastUse {
  get {
   return this.data.LastUse;
  }
 }

 public int UsageCount {
  get {
   return this.data.Count;
  }
 }

 public void Update() {
  // The mutex takes the file's name, so trackers for the same key serialize their read-then-write
  // cycle.
  using (Mutex mutex = new Mutex(false, this.fileName)) {
   mutex.WaitOne();
   try {
    this.UpdateCore();
   } finally {
    mutex.ReleaseMutex();
   }
  }
 }

 private void UpdateCore() {
  using (IsolatedStorageFile store = this.OpenStore()) {
   if (store.FileExists(this.fileName)) {
    this.Load(store);
    if (this.IsCorrupted) {
     return;
    }
   }
   // Reached when no file exists, so defaults are saved, or when the load succeeded.
   this.Save(store);
  }
 }

 private IsolatedStorageFile OpenStore() {
  try {
   return IsolatedStorageFile.GetUserStoreForAssembly();
  } catch (Exception) {
   return IsolatedStorageFile.GetMachineStoreForAssembly();
  }
 }

 private void Load(IsolatedStorageFile store) {
  try {
   this.data = Read(this.fileName, store);
  } catch (IOException) {
   throw;
  } catch (Exception) {
   this.corrupted = true;
  }
 }

 private void Save(IsolatedStorageFile store) {
  this.ksmdti();
  this.Write(this.fileName, store);
 }

 private void Write(string name, IsolatedStorageFile store) {
  DESCryptoServiceProvider des = CreateCrypto(name);
  // FileMode.Create truncates, so the whole record is replaced.
  using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(name, FileMode.Create, FileAccess.ReadWrite, store)) {
   using (CryptoStream crypto = new CryptoStream(stream, des.CreateEncryptor(), CryptoStreamMode.Write)) {
    BinaryWriter writer = new BinaryWriter(crypto);
    writer.Write(this.data.FirstUse.ToBinary());
    writer.Write(this.data.LastUse.ToBinary());
    writer.Write(this.data.Count);
   }
  }
 }

 private static DESCryptoServiceProvider CreateCrypto(string name) {
  DESCryptoServiceProvider des = new DESCryptoServiceProvider();
  byte[] bytes = Encoding.ASCII.GetBytes(name);
  // DES's smallest legal key is 64 bits, so this gives 8 and the name's ASCII bytes are cut or
  // zero-padded to 8.
  int keySize = des.LegalKeySizes[0].MinSize / 8;
  Array.Resize(ref bytes, keySize);
  des.IV = bytes;
  // Byte 0 is left unchanged because every later byte is computed from it; the cast keeps the low
  // 8 bits.
  for (int i = 1; i < bytes.Length; i++) {
   bytes[i] = (byte) (yexryu.qobowp(3) * bytes[i] - yexryu.qobowp(2) * bytes[0]);
  }
  des.Key = bytes;
  return des;
 }

 private static UsageData Read(string name, IsolatedStorageFile store) {
  UsageData result = new UsageData();
  // Key and IV depend only on the name, so this matches the transform Write used.
  DESCryptoServiceProvider des = CreateCrypto(name);
  using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(name, FileMode.Open, FileAccess.Read, store)) {
   using (CryptoStream crypto = new CryptoStream(stream, des.CreateDecryptor(), CryptoStreamMode.Read)) {
    BinaryReader reader = new BinaryReader(crypto);
    result.FirstUse = DateTime.FromBinary(reader.ReadInt64());
    result.LastUse = DateTime.FromBinary(reader.ReadInt64());
    result.Count = reader.ReadInt32();
   }
  }
  return result;
 }
}
}
