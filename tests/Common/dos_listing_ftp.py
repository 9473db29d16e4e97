# Test helper: a loopback FTP server that lists folders in the MS-DOS form of Windows servers
# ("12-13-26  10:00AM       <DIR>          old"), for FtpHelper's reading of that form.
# Usage: dos_listing_ftp.py PORT ROOT (user renleren, password secret, as test.sh's server).
import os
import sys
import time

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.filesystems import AbstractedFS
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class DosListingFS(AbstractedFS):
    def format_list(self, basedir, listing, ignore_err=True):
        for name in listing:
            path = os.path.join(basedir, name)
            st = self.stat(path)
            flag = "<DIR>" if self.isdir(path) else str(st.st_size)
            when = time.strftime("%m-%d-%y  %I:%M%p", time.localtime(st.st_mtime))
            yield ("%s %20s %s\r\n" % (when, flag, name)).encode("utf8")


authorizer = DummyAuthorizer()
authorizer.add_user("renleren", "secret", sys.argv[2], perm="elradfmwMT")
FTPHandler.authorizer = authorizer
FTPHandler.abstracted_fs = DosListingFS
FTPServer(("127.0.0.1", int(sys.argv[1])), FTPHandler).serve_forever()
